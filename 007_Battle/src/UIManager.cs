/*
 * Sets up and drives the NGUI interface: it builds the UI root and camera, loads window prefabs
 * into layered holders, and opens, closes, hides and refreshes windows by name. Init must run
 * first. It loads the root synchronously, sets the root's manual height from the screen aspect,
 * and registers this component with the Facade as a mediator. AddUI hands a LoadUIData to the
 * resource manager, and LoadUICallBack later parents the instance, sets its panel depth and
 * records it in DicUIAdd. InitDBWnd creates one BaseWnd per name in mWndClassNames and fills
 * BaseWnd.DicWnd, which Update and FixedUpdate walk every frame. Closing windows also refreshes
 * player info and recomputes whether the main scene is hidden behind a blurred background.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Battle;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using UnityEngine;

/// <summary>
/// Acts as a Facade mediator under NAME. Its notification members do nothing, so all work happens
/// through direct calls and the Unity Update and FixedUpdate callbacks.
/// </summary>
public class UIManager : MonoBehaviour, IMediator
{
    #region 成员 初始化

    /// <summary>
    /// Mediator key returned by MediatorName; Init registers the component under it.
    /// </summary>
    public static string NAME = "UIManager";

    /// <summary>
    /// Threshold on height divided by width; SetUIRootHeight picks 768 above it and 640 at or below
    /// it.
    /// </summary>
    public const float SCREEN_RATE_SPLIT = 0.72f;
    /// <summary>
    /// Each EUILayer step adds this much panel depth, so panels of adjacent layers start 100 apart.
    /// </summary>
    public static int ONE_LAYER_DEPTH = 100;

    /// <summary>
    /// Every instance created by LoadUICallBack, keyed by its layer after the range clamp; DeleteUI
    /// searches these lists to find the holder to destroy.
    /// </summary>
    public Dictionary<EUILayer, List<GameObject>> DicUIAdd = new Dictionary<EUILayer, List<GameObject>>();
    /// <summary>
    /// Assigned in InitUIRoot; while it is null, LoadUICallBack discards loaded assets with a
    /// warning.
    /// </summary>
    private Camera mUICamera;
    /// <summary>
    /// Set by OnSceneFadeLoaded and deactivated by OnFadeSceneFinished once its alpha tween ends.
    /// </summary>
    private GameObject goSceneFadeTexture = null;
    public GameObject goFadeInOut = null;
    
    /// <summary>
    /// Returned as this mediator's notification interests; HandleNotification ignores every
    /// notification, so nothing reaches this class that way.
    /// </summary>
    private List<int> mListNotification = new List<int>();
    /// <summary>
    /// Guards InitDBWnd so the window table is built once; ClearWnds resets it so the table can be
    /// rebuilt.
    /// </summary>
    public bool DBWndInit { get; set; }
    
    private int equipid = -1;
    public int equipId
    {
        get { return equipid; }
        set { this.equipid = value; }
    }

    public UIFont ReferenceFont;
    
    /// <summary>
    /// Found by SetUIRootHeight; Init treats a null value as "root not built yet".
    /// </summary>
    public UIRoot uiRoot;
    /// <summary>
    /// The callback receives the instantiated prefab itself, not the holder object around it, plus
    /// whatever transData the caller passed to AddUI.
    /// </summary>
    public delegate void AddUIDelegate(GameObject go, object transData = null);

    public enum AllWndName
    {
        MainSceneWnd,
        HeroSceneWnd,
        HeroTrialWnd, //英雄试炼
        ArenaWnd,
    }

    /// <summary>
    /// The "Anchor" child of the UI camera; every holder made by LoadUICallBack is parented here.
    /// </summary>
    private GameObject mAllUIRoot;

    public GameObject allUIRoot
    {
        get { return mAllUIRoot; }
    }

    public ulong HeroId { get; set; }

    /// <summary>
    /// Root instance created in InitUIRoot and kept across scene loads until DestoryUIRootObj.
    /// </summary>
    public GameObject uiRootObj;

    /// <summary>
    /// Master list of window names. InitDBWnd instantiates one window per entry, and every bulk
    /// operation below walks this list in this order, so a name left out here is never created,
    /// closed, hidden or refreshed by them.
    /// </summary>
    private List<string> mWndClassNames = new List<string>()
    {
        "PreResLoadWnd",
        "LoginWnd",
        "SelectRoleWnd",
        "MainSceneWnd",
        "SceneLoadWnd",
        "PlayerBagWnd",
        "PlayerShopWnd",
        "PlayerShopSpecialWnd",
        "PlayerShopSpecialTipWnd",
        "PlayerShopLegionWnd",
        "PlayerShopActivityWnd",
        "PlayerFuseWnd",
        "PlayerShowGetGiftAllWnd",
        "PlayerRecyclingWnd",
        "PlayerVIPWnd",
        "PlayerCampWnd",
        "PlayerCampMainWnd",
        "PlayerCampBattleWnd",
        "PlayerCampTurntableWnd",
        "PlayerCampNewBattleWnd",
        "PlayerTIPWnd",
        "PlayerFirstWnd",
        "PlayerRecyclingTIPWnd",
        "PlayerRecyclingTIPWnd1",
        "PlayerBagTipWnd",
        "PlayerBattleReadyWnd",
        "PlayerRankingWnd",
        "PlayerRPGWnd",
        "PlayerExplanationWnd",
        "PlayerTIPConfirmationWnd",
        "PlayerGangWnd",
        "PlayerGiftWnd",
        "PlayerBlackListWnd",
        "PlayerLegionCityBattleWnd",
        "PlayerLegionCheckpointWnd",
        "PlayerBackGiftWnd",
        "PlayerTurntableWnd",
        "PlayerGetStarWnd",
        "HeroSceneWnd",
        "EmbattleSceneWnd",
        "PlayerMailWnd",
        "GemCompoundWnd",
        "PVEUIWnd",
        "PVESceneWnd",
        "PVEResultWnd",
        "EquipmentWnd",
        "ErrorCodeWnd",
        "SkillTreeWnd",
        "HeroTrialWnd",
        "ArenaWnd",
        "SettingWnd",
        "MountWnd",
        "HeroRecruitWnd",
        "CampGrainWnd",
        "CampThroughWnd",
        "NewCampThroughWnd",
        "CampResWnd",
        "CampRankWnd",
        "CampInstructionWnd",
        "GuildPreWnd",
        "GuildPreLobbyWnd",
        "ArmyMainWnd",
        "ArmyFlagWnd",
        "GuildBeastWnd",
        "GuildStorageWnd",
        "GuildWarMainWnd",
        "GuildWarRankWnd",
        "GuildWarRecordWnd",
        "LeagueCityWnd",
        "LeagueEndTypeWnd",
        "GuideWnd",
        "TaskWnd",
        "TopLoadingWnd",
        "UpgradeWnd",
        "MountUpgradeWnd",
        "PlayerLvUpWnd",
        "ItemCoinGetWnd",
        "CoinBuyUseTipsWnd",
        "InputTestWnd",
        "PlayerInfoWnd",
        "ChangeNameWnd",
        "ActivityWnd",
        "GuildFlagEditWnd",
        "LoginNoticeWnd",
        "PromotionsWnd",
        "HeroDetailedWnd",
        "EquipCompoundWnd",
        "YYBLoginWnd",
        "TopBattleOneEndWnd",
        "TopPVPRivalWnd",
        "TopPVPRankWnd",
        "TopArenaMainWnd",
        "TopArenaEmbattleWnd",
        "TopPVPRecordWnd",
        "TopArenaEndWnd",
        "WareFareWnd",
        "LotteryWnd",
        "TowerEmbattleWnd",
        "TopArenaBattleEmbattleWnd",
        "ExpChangeWnd",
        "GetStarSweepWnd",
        "SnowManWnd",
        "HeroSoulWnd",
        "AllHeroWnd",
        "BattleLotteryWnd",
        "MagicalBoxWnd",
        "TalentChooseCardWnd",
        "SevenTaskWnd",
        "MagicalBookWnd",
        "SelectArtifactWnd",
        "HeroArtifactWnd",
        "HeroArtifactSaveWashWnd",
        "HeroUpgradeWnd",
        "ArtifactSwitchWnd",
        "ArtifactAutoWashWnd",
        "ActiveShopWnd",
        "RelicsWnd",
        "TipsConsumWnd",
        FBShareWnd.NAME,
        HeroTalentWnd.NAME
    };

    /// <summary>
    /// If any window named here is open while the main scene is loaded, ShowHideMainScene blurs the
    /// main window background and hides the main scene nodes. MainSceneWnd and the top windows
    /// (ErrorCodeWnd, GuideWnd, TopLoadingWnd) are absent, so they never trigger hiding.
    /// </summary>
    private List<string> mHideMainSceneWnds = new List<string>()
    {
        "PlayerBagWnd",
        "PlayerShopWnd",
        "PlayerShopSpecialWnd",
        "PlayerShopSpecialTipWnd",
        "PlayerShopLegionWnd",
        "PlayerShopActivityWnd",
        "PlayerFuseWnd",
        "PlayerShowGetGiftAllWnd",
        "PlayerRecyclingWnd",
        "PlayerVIPWnd",
        "PlayerCampWnd",
        "PlayerCampMainWnd",
        "PlayerCampBattleWnd",
        "PlayerCampTurntableWnd",
        "PlayerCampNewBattleWnd",
        "PlayerTIPWnd",
        "PlayerFirstWnd",
        "PlayerRecyclingTIPWnd",
        "PlayerRecyclingTIPWnd1",
        "PlayerBagTipWnd",
        "PlayerBattleReadyWnd",
        "PlayerRPGWnd",
        "PlayerExplanationWnd",
        "PlayerTIPConfirmationWnd",
        "PlayerGangWnd",
        "PlayerGiftWnd",
        "PlayerBlackListWnd",
        "PlayerLegionCityBattleWnd",
        "PlayerLegionCheckpointWnd",
        "PlayerBackGiftWnd",
        "PlayerTurntableWnd",
        "PlayerGetStarWnd",
        "HeroSceneWnd",
        "EmbattleSceneWnd",
        "PlayerMailWnd",
        "GemCompoundWnd",
        "PVEUIWnd",
        "PVESceneWnd",
        "PVEResultWnd",
        "EquipmentWnd",
        "SkillTreeWnd",
        "HeroTrialWnd",
        "ArenaWnd",
        "SettingWnd",
        "MountWnd",
        "HeroRecruitWnd",
        "CampGrainWnd",
        "CampThroughWnd",
        "NewCampThroughWnd",
        "CampResWnd",
        "GuildPreWnd",
        "GuildPreLobbyWnd",
        "ArmyMainWnd",
        "ArmyFlagWnd",
        "GuildBeastWnd",
        "LeagueCityWnd",
        "LeagueEndTypeWnd",
        "GuildWarMainWnd",
        "ActivityWnd",
        "GuildFlagEditWnd",
        "LoginNoticeWnd",
        "PromotionsWnd",
        "HeroDetailedWnd",
        "EquipCompoundWnd",
        "TopArenaMainWnd",
        "TopArenaEmbattleWnd",
        "TopArenaEndWnd",
        "WareFareWnd",
        "LotteryWnd",
        "TowerEmbattleWnd",
        "TopArenaBattleEmbattleWnd",
        "ExpChangeWnd",
        "GetStarSweepWnd",
        "SnowManWnd",
        "HeroSoulWnd",
        "AllHeroWnd",
        "SevenTaskWnd",
        "SelectArtifactWnd",
        "HeroArtifactWnd",
        "HeroArtifactSaveWashWnd",
        "HeroUpgradeWnd",
        "RelicsWnd",
        "TipsConsumWnd",
        FBShareWnd.NAME,
        HeroTrialWnd.NAME
    };

    /// <summary>
    /// DestroyImmediate removes the root and its children in the same frame. Unity's == then
    /// reports uiRoot as null, so a later Init builds a fresh root.
    /// </summary>
    public void DestoryUIRootObj()
    {
        DestroyImmediate(uiRootObj);
        uiRootObj = null;
    }

    /// <summary>
    /// Carries the AddUI arguments through the resource load as userData; LoadUICallBack casts it
    /// back to read them.
    /// </summary>
    public class LoadUIData
    {
        public string prefabPath;
        public bool forceCenter;
        public EUILayer layer;
        public bool active;
        public bool model;
        public object transData;
        public AddUIDelegate callback;
        public bool showScaleIn;
    };
    

    #region INotifier 成员

    /// <summary>
    /// Returns the live list rather than a copy.
    /// </summary>
    public System.Collections.Generic.IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    public void HandleNotification(INotification notification)
    {
    }

    public object ViewComponent
    {
        get;
        set;
    }

    public string MediatorName
    {
        get { return UIManager.NAME; }
    }

    public void OnRegister()
    {
    }

    public void OnRemove()
    {
    }


    #endregion

    /// <summary>
    /// Requires a UIRoot somewhere under go; the chosen height is also copied to
    /// BattleGlobal.nguiScreenHeight for battle code to read.
    /// </summary>
    public void SetUIRootHeight(GameObject go)
    {
        uiRoot = go.GetComponentInChildren<UIRoot>();

        float nSceenRate = (Screen.height*1.0f)/(Screen.width*1.0f);
        // Example: 1024x768 gives 0.75, above 0.72, so 768; 1920x1080 gives 0.5625, so 640.
        if (nSceenRate > SCREEN_RATE_SPLIT)
        {
            uiRoot.manualHeight = 768;
        }
        else
        {
            uiRoot.manualHeight = 640;
        }

        BattleGlobal.nguiScreenHeight = uiRoot.manualHeight;
    }

    /// <summary>
    /// Valid only after SetUIRootHeight has assigned uiRoot.
    /// </summary>
    public int GetUIRootManualHeight()
    {
        return uiRoot.manualHeight;
    }

    /// <summary>
    /// Keeps the screen's aspect in UI units. Example: 1920x1080 with a manual height of 640 gives
    /// a width of 1920/1080*640 ≈ 1137.8, so the result is (1137.8, 640).
    /// </summary>
    public Vector2 GetUIRootSize()
    {
        float nWith = (Screen.width * 1.0f) / (Screen.height * 1.0f) * GetUIRootManualHeight();
        return new Vector2(nWith, GetUIRootManualHeight());
    }


    /// <summary>
    /// 初始化UIManager
    /// </summary>
    /// <returns></returns>
    public bool Init()
    {
        // Only the first call, while uiRoot is null, builds the root and registers the mediator,
        // and it returns true. Later calls return false and do not register twice.
        if (uiRoot == null)
        {
            InitUIRoot();

            // Keeps the manager's own GameObject alive across scene loads, matching the root kept
            // alive in InitUIRoot.
            DontDestroyOnLoad(this.transform);
            // Registration comes after the root is built, so a registered manager always has a
            // camera and an anchor.
            Facade.Instance.RegisterMediator(this);
            return true;
        }
        return false;
    }

    /// <summary>
    /// deep: 0:Bottom, 1:Info, 2:Medium, 3:Top, 4:Load, 5:Guide, 6:billboard, 7-30: reserverd, 31: Other
    /// 层级设置： 
    ///                  7：         8：            9： 		       10：	              11：           31
    /// center:	        right:		left:            top:		bottom:	          other:           others:
    /// MainUI           滚动信息   角色界面         登陆界面           loading界面      error界面        程序数据加载前
    /// Ranking          其他信息                   选择角色界面
    /// Army             商店界面，背包界面
    /// Equipment
    /// Mount
    /// Skill
    /// Vip界面
    /// 演武场
    /// 公会
    /// 抽将
    /// 公会战
    /// 
    /// </summary>
    /// <param name="callBack"> 回调函数 /</param>
    /// <param name="prefabPath">预设路径</param>
    /// <param name="modal">是否为模态窗口</param>
    /// <param name="transData">传给界面的参数</param>
    /// <param name="layer">层级设置接口</param>
    public void AddUI(AddUIDelegate callBack, string prefabPath, bool showScaleIn, bool modal, object transData, EUILayer layer, bool bActive = true)
    {
        // Nothing is returned. The instance arrives later through LoadUICallBack, which runs the
        // callback. A null path only logs a warning, and no load starts.
        if (prefabPath != null)
        {
            LoopResource(callBack, prefabPath, showScaleIn, modal, transData, layer, bActive);
        }
        else
        {
            Debug.LogWarning("AddUI(prefabPath is null)");
        }
    }

    /// <summary>
    /// 资源加载回调
    /// </summary>
    /// <param name="key"></param>
    /// <param name="asset"></param>
    /// <param name="userData"></param>
    public void LoadUICallBack(string key, UnityEngine.Object asset ,object userData)
    {
        // userData is the LoadUIData built in LoopResource, carrying the layer, flags and callback
        // for this load.
        LoadUIData data = userData as LoadUIData;
        // A missing camera or a null asset logs the prefab path and creates nothing, so the
        // callback never runs for that request.
        if (mUICamera != null && asset != null)
        {
            GameObject go = Instantiate(asset) as GameObject;
            if (go != null)
            {
                // Applies the UI camera's layer through the whole instance so that camera renders
                // it.
                NGUITools.SetLayer(go, this.mUICamera.gameObject.layer);

                // Each instance gets its own holder named after the load key. DeleteUI destroys
                // this holder, and the scale-in animation scales the holder rather than the
                // window.
                GameObject parentGO = new GameObject();
                parentGO.name = key;

                parentGO.transform.parent = this.mAllUIRoot.transform;
                parentGO.transform.localPosition = Vector3.zero;
                parentGO.transform.localScale = Vector3.one;
                parentGO.layer = LayerMask.NameToLayer("UI");

                Transform sceneTransform = go.transform;
                sceneTransform.parent = parentGO.transform;

                // set model or collider
                if (data.model)
                {
                    // add black masking box collider
                    go.AddComponent<BoxCollider>();
                    // set box collider size
                    BoxCollider box = go.GetComponent<BoxCollider>();
                    box.center = Vector3.one;
                    box.size = new Vector3(2000f, 1000f, 0f);
                }

                // Any layer at or beyond EUILayer.Max falls back to LoadLayer. The clamped value
                // is used both for depth and as the DicUIAdd key.
                if(data.layer >= EUILayer.Max)
                {
                    data.layer = EUILayer.LoadLayer;
                }
                // Reparenting through transform.parent keeps world placement, so the local
                // transform is reset to sit exactly on the holder.
                sceneTransform.localPosition = Vector3.zero;
                sceneTransform.localRotation = Quaternion.identity;
                sceneTransform.localScale = Vector3.one;

                UIPanel panel2 = sceneTransform.GetComponent<UIPanel>();
                if (panel2 != null)
                {
                    // Example: a layer whose enum value is 3 gives panel depth 300.
                    // AllPanelReSortDepth, when present, gets that base depth to reorder the
                    // prefab's other panels from.
                    panel2.depth = (int)data.layer * ONE_LAYER_DEPTH;
                    AllPanelReSortDepth com = sceneTransform.GetComponent<AllPanelReSortDepth>();
                    if (com != null)
                    {
                        com.ReSortPanelDepth(panel2.depth);
                    }
                }

                //记录这个UI 用于销毁
                if(DicUIAdd.ContainsKey(data.layer))
                {
                    DicUIAdd[data.layer].Add(go);
                }
                else
                {
                    List<GameObject> list = new List<GameObject>() {go};
                    DicUIAdd.Add(data.layer,list);
                }

                go.SetActive(data.active);

                // Only active windows animate. The holder's zero scale is overwritten at once by
                // AddWndScaleInAnim, which starts it at 0.8.
                if (data.active && data.showScaleIn)
                {
                    parentGO.transform.localScale = Vector3.zero;
                    AddWndScaleInAnim(parentGO.gameObject);
                }

                // The callback runs after placement, depth and activation, so it sees the window
                // in its final state.
                if (data.callback != null)
                {
                    data.callback(go, data.transData);
                }

                // Every newly loaded UI triggers a recheck of whether the main scene should be
                // hidden.
                ShowHideMainScene();
            }
        }
        else
        {
            Debug.LogWarning("AddUI(Instantiate Prefab is null)  prefabPath:" + data.prefabPath);
        }
    }

    /// <summary>
    /// Static, so any code can reuse the same pop-in: the scale jumps to 0.8 and eases out to 1
    /// over 0.2 seconds, with no loop.
    /// </summary>
    public static void AddWndScaleInAnim(GameObject go)
    {
        Hashtable args = new Hashtable();
        go.transform.localScale = new Vector3(0.8f,0.8f,0.8f);
        args.Add("scale", new Vector3(1.0f, 1.0f, 1.0f));
        args.Add("time", 0.2f);
        args.Add("easetype", iTween.EaseType.easeOutQuad);
        args.Add("islocal", true);
        args.Add("loopType", "none");
        iTween.ScaleTo(go, args);
    }

    /// <summary>
    /// Works only while the main scene is loaded. bHide is true when any mHideMainSceneWnds window
    /// is open, and it is applied only if MainSceneWnd, PlayerLegionCheckpointWnd or
    /// PlayerCampNewBattleWnd is open. Example: MainSceneWnd plus PlayerBagWnd open turns the blur
    /// on and hides the scene nodes; closing the bag and calling again reverses both. When none of
    /// the three is open, the previous state stays as it was.
    /// </summary>
    public void ShowHideMainScene()
    {
        if (Game.GetScenesManager().IsSceneLoaded(MainScene.NAME))
        {
            var bHide = false;
            // Stops at the first open window, since one is enough to hide the scene.
            foreach (string name in mHideMainSceneWnds)
            {
                BaseWnd baseWnd = BaseWnd.GetWndByName(name);
                if (baseWnd != null)
                {
                    if (baseWnd.IsOpen())
                    {
                        bHide = true;
                        break;
                    }
                }
            }
            
            Debug.Log("ShowHideMainScene ...1");
            if (IsWndOpen(MainSceneWnd.NAME) || IsWndOpen(PlayerLegionCheckpointWnd.NAME) || IsWndOpen(PlayerCampNewBattleWnd.NAME))
            {
                if (Game.GetScenesManager().IsSceneLoaded(MainScene.NAME))
                {
                    // A missing MainSceneWnd mediator only skips the blur; the scene nodes are
                    // still switched.
                    MainSceneWnd ms = Facade.Instance.RetrieveMediator(MainSceneWnd.NAME) as MainSceneWnd;
                    if (ms != null)
                    {
                        ms.ShowBlurBG(bHide);
                    }
                    MainScene scene = Game.GetScenesManager().GetMainScene();
                    scene.ShowMainSceneNode(!bHide);
                    Debug.Log("ShowHideMainScene ...2");
                }
            }
        }
    }

    /// <summary>
    /// 资源缓存循环
    /// </summary>
    /// <param name="callback"></param>
    /// <param name="prefabPath"></param>
    /// <param name="model"></param>
    /// <param name="transData"></param>
    /// <param name="layer"></param>
    /// <param name="bActive"></param>
    private void LoopResource(AddUIDelegate callback, string prefabPath, bool showScaleIn, bool model, object transData, EUILayer layer, bool bActive)
    {
        // The model parameter is AddUI's modal flag; stored in LoadUIData.model, it makes
        // LoadUICallBack add the blocking collider.
        LoadUIData loadUIData = new LoadUIData();
        loadUIData.prefabPath = prefabPath;
        loadUIData.layer = layer;
        loadUIData.active = bActive;
        loadUIData.callback = callback;
        loadUIData.model = model;

        loadUIData.showScaleIn = showScaleIn;

        loadUIData.transData = transData;
        // prefabPath is both the load key and, through LoadUICallBack's key argument, the holder's
        // name.
        Game.GetResourceManager().LoadResByKey(prefabPath, LoadUICallBack, loadUIData);
    }

    /// <summary>
    /// Scans every layer list for goUI. On a match it removes the entry and destroys the holder.
    /// The break leaves that list at once, because continuing a foreach after Remove would throw;
    /// the other lists are still scanned.
    /// </summary>
    public bool DeleteUI(GameObject goUI)
    {
        var iter = DicUIAdd.Values.GetEnumerator();
        while (iter.MoveNext())
        {
            List<GameObject> list = iter.Current;
            foreach (GameObject go in list)
            {
                if (go.Equals(goUI))
                {
                    list.Remove(go);
                    // Destroying the holder also destroys the window under it and leaves no empty
                    // holder below the anchor. Unity completes the destruction at the end of the
                    // frame.
                    Destroy(go.transform.parent.gameObject);
                    break;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 获取当前存在了最深的层级(除了报错界面，新手引导界面，切换离开界面，不开放，装备锻造特效不开放, loading无模态窗口不算错误 )
    /// </summary>
    /// <returns></returns>
    public int GetMaxUILayerExceptTop()
    {
        // Returns the highest curLayer, as an int, among windows that are open or opening,
        // skipping the three top windows. It is 0 when none qualify. Example: one open window at
        // value 2 and another opening at value 5 returns 5.
        int nCurLayer = 0;

        // The same three top window names are excluded in several methods below; this list is
        // rebuilt on each call.
        List<string> notProjectList = new List<string>()
                                               {
                                                ErrorCodeWnd.NAME,
                                                GuideWnd.NAME,
                                                TopLoadingWnd.NAME
                                               };

        foreach (string name in this.mWndClassNames)
        {
            if (notProjectList.Contains(name))
                continue;

            BaseWnd wnd = BaseWnd.GetWndByName(name);
            if (wnd != null)
            {
                if (wnd.IsOpen() || wnd.IsOpening())
                {
                    if (nCurLayer < (int)wnd.curLayer)
                    {
                        nCurLayer = (int)wnd.curLayer;
                    }
                }
            }
        }

        return nCurLayer;
    }

    /// <summary>
    /// 判断是否有模态窗口(除了报错界面，新手引导界面，切换离开界面，不开放，装备锻造特效不开放, loading无模态窗口不算错误 )
    /// </summary>
    /// <returns></returns>
    public bool IsOpenModelWnd()
    {
        // Returns true at the first open or opening window whose modal flag is set. OpenWnd sets
        // that flag from bModal. The three top windows never count.
        List<string> notProjectList = new List<string>()
                                               {
                                                ErrorCodeWnd.NAME,
                                                GuideWnd.NAME,
                                                TopLoadingWnd.NAME
                                               };

        foreach (string name in this.mWndClassNames)
        {
            if (notProjectList.Contains(name)) continue;

            BaseWnd wnd = BaseWnd.GetWndByName(name);
            if (wnd != null)
            {
                if (wnd.IsOpen() || wnd.IsOpening())
                {
                    if (wnd.modal)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 变成主界面之上的层级。（除了报错界面，新手引导界面，切换离开界面，不开放，装备锻造特效不开放 ）
    /// </summary>
    public bool ChangeToTopLayer()
    {
        return true;
    }

    /// <summary>
    /// 获取UI摄像机
    /// </summary>
    /// <returns></returns>
    public Camera GetUICamera()
    {
        return this.mUICamera;
    }
    /// <summary>
    /// 设置UI摄像机相关的UI深度  UICamera.noiseTexture
    /// </summary>
    /// <returns></returns>
    public void SetUICameraDepth(CameraClearFlags flag)
    {
        this.mUICamera.clearFlags = flag;
    }

    /// <summary>
    /// 设置透明度alpha
    /// </summary>
    /// <param name="gameObject">物体</param>
    /// <param name="alpha">透明度  范围0-1</param>
    public void SetAlpha(GameObject gameObject, float alpha)
    {
        // Changes only the alpha of every UIWidget found on the object and its active children;
        // RGB stays the same. A null object logs a warning and returns.
        if (gameObject == null)
        {
            Debug.LogWarning("GameObject is null!");
            return;
        }
        UIWidget[] widgents = gameObject.GetComponentsInChildren<UIWidget>();
        foreach (UIWidget item in widgents)
        {
            Color color = item.color;
            color.a = alpha;
            item.color = color;
        }
    }

    /// <summary>
    /// Windows that are already open are left alone: their modal flag, scale-in and layer are not
    /// changed, and transData is discarded. For a closed window, these settings are written before
    /// wnd.OpenWnd so the window opens with them. An unknown name logs a warning.
    /// </summary>
    public void OpenWnd(string strWndName, bool bModal = false, bool showScaleIn = true, object transData = null, EUILayer layer = EUILayer.MaxLayer)
    {
        // When VIPProxy.mPanelRechargeSign is set but VIPProxy.IsOpenPay is false, an OK window
        // shows a localised message looked up by key, and the VIP window stays closed.
        if (strWndName == PlayerVIPWnd.NAME && VIPProxy.mPanelRechargeSign && !VIPProxy.IsOpenPay)
        {
            Facade.Instance.SendNotification(EView.SHOW_OKWND, Game.GetLanguageByKey("ErrorTestcode000001"));
            return;
        }
        // Requests for PlayerGangWnd open PlayerLegionCheckpointWnd instead, so callers must close
        // and query it under that name.
        if (strWndName == PlayerGangWnd.NAME)
        {
            strWndName = PlayerLegionCheckpointWnd.NAME;
        }

        BaseWnd wnd = BaseWnd.GetWndByName(strWndName);
        if (wnd == null)
        {
            Debug.LogWarning("Open Window " + strWndName + "fail!");
            return;
        }
        
        // 防止已经打开的再次被打开并刷新界面
        if (!wnd.IsOpen())
        {
            wnd.modal = bModal;
            wnd.showScaleIn = showScaleIn;
            wnd.curLayer = layer;
            wnd.OpenWnd(transData);
        }
    }

    /// <summary>
    /// With force set, CloseWnd runs even on a window that is not open. After closing, player info
    /// is requested, the main scene state is recomputed without this window, and every remaining
    /// open window refreshes, in that order.
    /// </summary>
    public void CloseWnd(string strWndName,bool force = false)
    {
        BaseWnd wnd = BaseWnd.GetWndByName(strWndName);
        if (wnd == null)
        {
            Debug.LogWarning("Close Window " + strWndName + "fail!");
            return;
        }

        if (wnd.IsOpen() || force)
        {
            wnd.CloseWnd();
            GetMainRefreshInfo();
            
            ShowHideMainScene();
            RefreshWnds();
        }
    }
    
    /// <summary>
    /// Calls OnRefresh on each open window in mWndClassNames order, skipping the three top windows.
    /// </summary>
    public void RefreshWnds()
    {
        List<string> notProjectList = new List<string>()
                                               {
                                                ErrorCodeWnd.NAME,
                                                GuideWnd.NAME,
                                                TopLoadingWnd.NAME
                                               };
        foreach (string name in this.mWndClassNames)
        {
            if (notProjectList.Contains(name))
                continue;

            BaseWnd wnd = BaseWnd.GetWndByName(name);
            if (wnd != null)
            {
                if (wnd.IsOpen())
                {
                    wnd.OnRefresh();
                }
            }
        }
    }

    /// <summary>
    /// An unknown name returns false, the same as a closed window.
    /// </summary>
    public bool IsWndOpen(string strWndName)
    {
        BaseWnd wnd = BaseWnd.GetWndByName(strWndName);
        if (wnd != null && wnd.IsOpen())
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Closes through the window's delayed close and requests player info only. Unlike CloseWnd, it
    /// has no force option and does not update the main scene or refresh other windows.
    /// </summary>
    public void CloseWndOnlyForDelay(string strWndName)
    {
        BaseWnd wnd = BaseWnd.GetWndByName(strWndName);
        if (wnd == null)
        {
            Debug.LogWarning("Close Window " + strWndName + "fail!");
            return;
        }

        if (wnd.IsOpen())
        {
            wnd.CloseWndOnlyForDelay();
            GetMainRefreshInfo();
        }
    }

    /// <summary>
    /// Delegates to the window's own SwitchWnd without checking whether it is open.
    /// </summary>
    public void SwitchWnd(string strWndName)
    {
        BaseWnd wnd = BaseWnd.GetWndByName(strWndName);
        if (wnd == null)
        {
            Debug.LogWarning("Open Window " + strWndName + "fail!");
            return;
        }
        wnd.SwitchWnd();
    }

    /// <summary>
    /// Closes every open window in list order, top windows included. Each close sends a player info
    /// request and rechecks the main scene, so three open windows cause three sends.
    /// </summary>
    public void CloseAllWnd()
    {
        foreach (string name in this.mWndClassNames)
        {
            BaseWnd wnd = BaseWnd.GetWndByName(name);
            if (wnd != null)
            {
                if (wnd.IsOpen())
                {
                    wnd.CloseWnd();
                    GetMainRefreshInfo();
                    ShowHideMainScene();
                }
            }
        }
    }

    /// <summary>
    /// Expects PlayerProxy to be registered with the Facade; a missing proxy makes the Send call
    /// throw.
    /// </summary>
    private void GetMainRefreshInfo()
    {
        var playerInfoProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;

        playerInfoProxy.Send();
    }

    /// <summary>
    /// Reactivates the root of each open window hidden by HideAllWndExcept. It does not touch the
    /// parent objects that VisibleAllWndExceptTop switches.
    /// </summary>
    public void ShowAllwnd()
    {
        foreach (string name in this.mWndClassNames)
        {
            BaseWnd wnd = BaseWnd.GetWndByName(name);
            if (wnd != null)
            {
                if (wnd.IsOpen())
                {
                    if (!wnd.WndRootGameobject.activeSelf)
                    {
                        wnd.WndRootGameobject.SetActive(true);
                    }
                }
            }
        }
    }
        
    /// <summary>
    /// Deactivates the root object of every open window not named in wndNames, leaving the windows
    /// open. Example: passing only GuideWnd hides everything open except GuideWnd, and ShowAllwnd
    /// brings them back.
    /// </summary>
    public void HideAllWndExcept(string[] wndNames)
    {
        foreach (string name in this.mWndClassNames)
        {
            var isPass = true;
            for(var i = 0; i < wndNames.Length; i ++)
            {
                if (name == wndNames[i])
                {
                    isPass = false;
                    break;
                }
            }
            if (!isPass)
                continue;

            BaseWnd wnd = BaseWnd.GetWndByName(name);
            if (wnd != null)
            {
                if (wnd.IsOpen())
                {
                    wnd.WndRootGameobject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Same name filter as HideAllWndExcept, but closes the windows. Each close sends player info
    /// and rechecks the main scene; other windows are not refreshed.
    /// </summary>
    public void CloseAllWndExcept(params string[] wndNames)
    {
        foreach (string name in this.mWndClassNames)
        {
            var isPass = true;
            for (var i = 0; i < wndNames.Length; i++)
            {
                if (name == wndNames[i])
                {
                    isPass = false;
                    break;
                }
            }
            if(!isPass)
                continue;

            BaseWnd wnd = BaseWnd.GetWndByName(name);
            if (wnd != null)
            {
                if (wnd.IsOpen())
                {
                    wnd.CloseWnd();
                    GetMainRefreshInfo();
                    ShowHideMainScene();
                }
            }
        }
    }

    /// <summary>
    /// Keeps only the error, guide and top loading windows open.
    /// </summary>
    public void CloseAllWndExceptTop()
    {
        CloseAllWndExcept(new[]
                          {
                            ErrorCodeWnd.NAME,
                            GuideWnd.NAME,
                            TopLoadingWnd.NAME,
                          });
    }

    /// <summary>
    /// Hides everything but the three top windows and TalentChooseCardWnd; ShowAllHideWnd undoes
    /// it.
    /// </summary>
    public void HideAllWndExceptTopAndTalentChoose()
    {
        HideAllWndExcept(new[]
                          {
                            ErrorCodeWnd.NAME,
                            GuideWnd.NAME,
                            TopLoadingWnd.NAME,
                            TalentChooseCardWnd.NAME
                          });
    }

    public void ShowAllHideWnd()
    {
        ShowAllwnd();
    }

    /// <summary>
    /// Opens the three top windows without modality or animation: the error and loading windows on
    /// LoadLayer, the guide on GuideLayer. A repeated call leaves any that are already open
    /// untouched.
    /// </summary>
    public void OpenTopWnds()
    {
        Game.GetUIManager().OpenWnd(ErrorCodeWnd.NAME, false, false, null, EUILayer.LoadLayer);
        Game.GetUIManager().OpenWnd(GuideWnd.NAME, false, false, null, EUILayer.GuideLayer);
        Game.GetUIManager().OpenWnd(TopLoadingWnd.NAME, false, false, null, EUILayer.LoadLayer);
    }

    /// <summary>
    /// 是否仅打开这一个界面（NAME除外）
    /// </summary>
    /// <param name="wndName"></param>
    /// <returns></returns>
    public bool JustWndOpenExceptTop(String wndName)
    {
        // True only when wndName is open and no other listed window is open, apart from the three
        // top windows. Windows that are only opening do not count. Example: MainSceneWnd and
        // ErrorCodeWnd open gives true for MainSceneWnd; adding PlayerBagWnd makes it false.
        List<string> notProjectList = new List<string>()
                                               {
                                                ErrorCodeWnd.NAME,
                                                GuideWnd.NAME,
                                                TopLoadingWnd.NAME
                                               };

        BaseWnd b = BaseWnd.GetWndByName(wndName);
        if (b == null || !b.IsOpen())
        {
            return false;
        }

        foreach (string name in this.mWndClassNames)
        {
            if (notProjectList.Contains(name))
                continue;
            if(name == wndName)
                continue;

            BaseWnd wnd = BaseWnd.GetWndByName(name);
            if (wnd != null)
            {
                if (wnd.IsOpen())
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// 隐藏/现实除异常界面和引导界面及加载界面之外的界面
    /// </summary>
    /// <param name="visible"></param>
    public void VisibleAllWndExceptTop(bool visible)
    {
        // Switches the parent of each open window's root rather than the root itself, so the
        // window's own active flag, which ShowAllwnd checks, is unchanged. Showing also refreshes
        // each window.
        List<string> notProjectList = new List<string>()
                                               {
                                                ErrorCodeWnd.NAME,
                                                GuideWnd.NAME,
                                                TopLoadingWnd.NAME
                                               };

        if (visible)
        {
            foreach (string name in this.mWndClassNames)
            {
                if (notProjectList.Contains(name))
                    continue;

                BaseWnd wnd = BaseWnd.GetWndByName(name);
                if (wnd != null)
                {
                    if (wnd.IsOpen())
                    {
                        wnd.WndRootGameobject.transform.parent.gameObject.SetActive(true);
                        wnd.OnRefresh();
                    }
                }
            }
        }
        else
        {
            foreach (string name in this.mWndClassNames)
            {
                if (notProjectList.Contains(name))
                    continue;

                BaseWnd wnd = BaseWnd.GetWndByName(name);
                if (wnd != null)
                {
                    if (wnd.IsOpen())
                    {
                        wnd.WndRootGameobject.transform.parent.gameObject.SetActive(false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 获取已经打开了窗体
    /// </summary>
    public BaseWnd GetWnd(string strWndName)
    {
        // Returns the window whether or not it is open; null, with a warning, comes only from an
        // unknown name.
        BaseWnd wnd = BaseWnd.GetWndByName(strWndName);
        if (wnd == null)
        {
            Debug.LogWarning("Get Window " + strWndName + "fail!");
            return null;
        }
        return wnd;
    }

    public void StartFadeInOut()
    {
    }

    public void OnFadeInOutLoaded(GameObject go)
    {
        // Stores the object even when null, and attaches FadeInOut only to a real object.
        goFadeInOut = go;
        if (goFadeInOut != null)
        {
            goFadeInOut.AddComponent<FadeInOut>();
        }
    }

    public void FadeChangeScene(float fTime = 1.0f, bool bFadeOut = true)
    {
    }

    private void OnSceneFadeLoaded(GameObject go)
    {
        this.goSceneFadeTexture = go;
        // Stretches the fade object to 2000 by 1500 local units, then fades its alpha to 0 over
        // 1.5 seconds and deactivates it when finished.
        this.goSceneFadeTexture.transform.localScale = new Vector3(2000f, 1500f, 0f);
        TweenAlpha twAlpha = TweenAlpha.Begin(go, 1.5f, 0);
        twAlpha.AddOnFinished(OnFadeSceneFinished);
    }

    private void OnFadeSceneFinished()
    {
        goSceneFadeTexture.SetActive(false);
    }

    private void InitUIRoot()
    {
        // 资源加载耗时，必须同步加载
        GameObject goFont = Resources.Load("UI/Fonts/DynamicFont") as GameObject;
        // The Resources loads here are synchronous; the font and root must exist under these
        // paths, or the following lines throw.
        ReferenceFont = goFont.GetComponent<UIFont>();

        // The root is kept across scene loads, and its height is chosen before the camera and
        // anchor are looked up.
        uiRootObj = Instantiate(Resources.Load("UI/Wnd/UIRoot")) as GameObject;
        DontDestroyOnLoad(uiRootObj);
        SetUIRootHeight(uiRootObj);

        // Takes the first active Camera in the root's hierarchy; that camera needs a child named
        // "Anchor" to hold all UI holders.
        mUICamera = uiRootObj.GetComponentInChildren<Camera>();
        mAllUIRoot = mUICamera.gameObject.transform.Find("Anchor").gameObject;

       // Audio setup is tied to UI root creation, so Init also initialises the audio manager.
       Game.GetAudioManager().Init();
    }
    public void InitDBWnd()
    {
        // Runs once until ClearWnds resets DBWndInit. The flag is set even when some names match
        // no class.
        if (!DBWndInit)
        {
            // The assembly's types are read once, and each name is matched against this array.
            // When two classes share a name, Array.Find returns the first in array order.
            Type[] types = Assembly.GetExecutingAssembly().GetTypes();
            foreach (string name in this.mWndClassNames)
            {
                // Each name must be a window class in this assembly, in any namespace (SanGuo.Live holds
                // PlayerLegionCityBattleWnd), with a public parameterless constructor. Names that match no
                // window class are skipped silently.
                Type wndType = Array.Find(types, t => t.Name == name && t.IsSubclassOf(typeof(BaseWnd)));
                BaseWnd wnd = wndType == null ? null : Activator.CreateInstance(wndType) as BaseWnd;
                if (wnd != null)
                {
                    // Init runs before the duplicate check. For a name already in DicWnd, the new
                    // instance is initialised but then dropped with a warning.
                    wnd.Init(name);
                    if (BaseWnd.DicWnd.ContainsKey(name))
                    {
                        Debug.LogWarning("DicWnd.ContainsKey " + name);
                    }
                    else
                    {
                        BaseWnd.DicWnd.Add(name, wnd);
                        wnd.SetMediatorName(name);
                    }
                }
            }
            DBWndInit = true;
        }
    }

    public void ClearWnds()
    {
        // Does nothing unless the table was built. It empties DicWnd first, then removes each
        // name's Facade mediator. A failure on one name is logged, and the loop continues with the
        // rest.
        if (DBWndInit)
        {
            DBWndInit = false;
            BaseWnd.DicWnd.Clear();
            foreach (string name in this.mWndClassNames)
            {
                try
                {
                    if (Facade.Instance.HasMediator(name))
                    { 
                        Facade.Instance.RemoveMediator(name); 
                    }
                }
                catch (Exception)
                {
                    Debug.LogError("ClearWnds  Exception " + name);
                }
            }
        }

    }

    #endregion

    #region 功能方法

    private void Update()
    {
        // Forwards the frame update to each registered window whose root object exists; windows
        // never loaded, or whose root was destroyed, are skipped.
        foreach (BaseWnd wnd in BaseWnd.DicWnd.Values)
        {
            if (wnd.WndRootGameobject != null)
            {
                wnd.Update();
            }
        }
    }
    private void FixedUpdate()
    {
        // Same filter as Update, driven by the physics step.
        foreach (BaseWnd wnd in BaseWnd.DicWnd.Values)
        {
            if (wnd.WndRootGameobject != null)
            {
                wnd.FixedUpdate();
            }
        }
    }
    #endregion
}
