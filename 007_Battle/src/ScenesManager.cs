/*
 * Creates one instance of each scene type as a component on a global object and indexes most of
 * them by SceneName in DicScenes. Each indexed scene is registered as a mediator. Init must run
 * before any other call, because it creates and registers the scenes. ChangeScene finds a scene by
 * name, runs the current scene's three exit hooks, unloads unused assets, runs the new scene's
 * three enter hooks and then records it as current. A scene's dictionary key can be changed at
 * runtime with Re_Register or SetCurScene. The loading and camp grain scenes are created but not
 * indexed, so they are reached only through their getters or EnterLoadingScene.
 */
using UnityEngine;
using System.Collections.Generic;

public class ScenesManager : MonoBehaviour {
    /// <summary>
    /// Keyed by each scene's SceneName; the key changes when a scene is renamed.
    /// </summary>
    private Dictionary<string, SceneBase> DicScenes = new Dictionary<string, SceneBase>();
    private SceneBase CurScene;
    private GameObject GOGlobal;

    // 场景
    private LoginScene mLoginScene;
    private LoadingScene mLoadingScene;
    private HeroTrialScene mHeroTrialScene;
    private BattleScene mBattleScene;
    private MainScene mMainScene;
    private CampResScene mCampResScene;
    private CampGrainScene mCampGrainScene;
    private LegionWarScene mLegionWarScene;
    private GetStarScene mGetStarScene;
    private CampThroughScene mCampThroughScene;
    private MagicalBoxScene mMagicalBoxScene;
    private GuildWarMainScene mguildWarMainScene;
    private TalentChooseCardScene mTalentChooseCardScene;

    /// <summary>
    /// 场景名字
    /// </summary>
    public string CurrentSceneName {
        // Empty string while no scene is current, including during the enter hooks in ChangeScene.
        get { return (CurScene == null) ? string.Empty : CurScene.SceneName; }
    }

    /// <summary>
    /// 获取当前场景
    /// </summary>
    public SceneBase CurrentScene {
        get { return CurScene; }
    }

    /// <summary>
    /// 获取具体场景
    /// </summary>
    public SceneBase GetScene(string scenename) {
        // The indexer throws KeyNotFoundException for an unknown name; IsSceneLoaded and
        // ChangeScene check instead.
        return DicScenes[scenename];
    }

    /// <summary>
    /// 取得login场景
    /// </summary>
    public SceneBase GetLoginScene() {
        return mLoginScene;
    }

    /// <summary>
    /// 取得loading场景
    /// </summary>
    public LoadingScene GetLoadingScene() {
        return mLoadingScene;
    }

    /// <summary>
    /// 取得英雄试炼场景
    /// </summary>
    public HeroTrialScene GetHeroTrialScene()
    {
        return mHeroTrialScene;
    }

    /// <summary>
    /// 取得战斗场景
    /// </summary>
    public BattleScene GetBattleScene() {
        return mBattleScene;
    }

    /// <summary>
    /// 取得主城场景
    /// </summary>
    public MainScene GetMainScene() {
        return mMainScene;
    }

    public CampResScene GetCampResScene() {
        return mCampResScene;
    }

    public CampGrainScene GetCampGrainScene() {
        return mCampGrainScene;
    }

    public GuildWarMainScene GetGuildWarMainScene()
    {
        return mguildWarMainScene;
    }

    /// <summary>
    /// 军团战场景
    /// </summary>
    public LegionWarScene GetLegionWarScene() {
        return mLegionWarScene;
    }

    /// <summary>
    /// 获取天命场景
    /// </summary>
    /// <returns>天命场景</returns>
    public GetStarScene GetGetStarScene() {
        return mGetStarScene;
    }

    /// <summary>
    /// 获取通天塔场景
    /// </summary>
    /// <returns>通天塔场景</returns>
    public CampThroughScene GetCampThroughScene() {
        return mCampThroughScene;
    }

    /// <summary>
    /// 获取秘宝场景
    /// </summary>
    /// <returns>秘宝场景</returns>
    public MagicalBoxScene GetMagicalBoxScene() {
        return mMagicalBoxScene;
    }

    public TalentChooseCardScene GetTalentChooseCardScene() {
        return mTalentChooseCardScene;
    }

    /// <summary>
    /// 初始化，创建场景
    /// </summary>
    public void Init(GameObject go) {
        GOGlobal = go;

        // Adds each scene by type name, and `as` casts the added component to its concrete type.
        mLoginScene = GOGlobal.AddComponent("LoginScene") as LoginScene;
        mLoadingScene = GOGlobal.AddComponent("LoadingScene") as LoadingScene;
        mHeroTrialScene = GOGlobal.AddComponent("HeroTrialScene") as HeroTrialScene;
        mBattleScene = GOGlobal.AddComponent("BattleScene") as BattleScene;
        mMainScene = GOGlobal.AddComponent("MainScene") as MainScene;
        mCampResScene = GOGlobal.AddComponent("CampResScene") as CampResScene;
        mCampGrainScene = GOGlobal.AddComponent("CampGrainScene") as CampGrainScene;
        mLegionWarScene = GOGlobal.AddComponent("LegionWarScene") as LegionWarScene;
        mGetStarScene = GOGlobal.AddComponent("GetStarScene") as GetStarScene;
        mCampThroughScene = GOGlobal.AddComponent("CampThroughScene") as CampThroughScene;
        mMagicalBoxScene = GOGlobal.AddComponent("MagicalBoxScene") as MagicalBoxScene;
        mguildWarMainScene = GOGlobal.AddComponent("GuildWarMainScene") as GuildWarMainScene;
        mTalentChooseCardScene = GOGlobal.AddComponent("TalentChooseCardScene") as TalentChooseCardScene;
        // Only the scenes registered here go into DicScenes and become mediators below.
        Register(mLoginScene);
        Register(mBattleScene);
        Register(mMainScene);
        Register(mHeroTrialScene);
        Register(mCampResScene);
        Register(mLegionWarScene);
        Register(mGetStarScene);
        Register(mCampThroughScene);
        Register(mMagicalBoxScene);
        Register(mguildWarMainScene);
        Register(mTalentChooseCardScene);
        
        // 注册场景
        foreach (SceneBase item in DicScenes.Values) {
            item.SetMediatorName();
            CALNEREN.Patterns.Facade.Instance.RegisterMediator(item);
        }
    }

    /// <summary>
    /// Removes the mediators for the scenes currently in the dictionary, by their mediator names.
    /// </summary>
    public void ClearMediators() {
        foreach (SceneBase item in DicScenes.Values) {
            CALNEREN.Patterns.Facade.Instance.RemoveMediator(item.MediatorName);
        }
    }

    /// <summary>
    /// 移除场景特效遮罩
    /// </summary>
    public void SetCullingMask() {
        if (Camera.main != null) {
            int layer = LayerMask.NameToLayer("Default");
            // Clears the Default layer's bit so the main camera stops drawing it. Default is layer
            // 0, so the mask is ANDed with ~1; & 0x1F keeps the shift within 0–31.
            Camera.main.cullingMask &= ~(1 << (layer & 0x1F));
        }
    }

    /// <summary>
    /// 恢复场景特效遮罩
    /// </summary>
    public void ResetCullingMask() {
        if (Camera.main != null) {
            int layer = LayerMask.NameToLayer("Default");
            // Sets the same bit back.
            Camera.main.cullingMask |= 1 << (layer & 0x1F);
        }
    }
    /// <summary>
    /// Removes the scene's old key, then adds the new one. If the new name is already taken, the
    /// scene ends up with no key and keeps its old SceneName.
    /// </summary>
    public void Re_Register(SceneBase scene, string sceneName) {
        DicScenes.Remove(scene.SceneName);
        if (!DicScenes.ContainsKey(sceneName)) {
            DicScenes.Add(sceneName, scene);
            scene.SceneName = sceneName;
        }
    }

    private void Register(SceneBase scene)
    {
        // A duplicate name is ignored, so the first scene registered under a name keeps it.
        if (!DicScenes.ContainsKey(scene.SceneName))
            DicScenes.Add(scene.SceneName, scene);
    }

    /// <summary>
    /// 将场景名绑定到UnityEditor.EditorBuildSettings.scenes中有效的场景的名字
    /// </summary>
    public void SetCurScene(string sceneName, SceneBase targetScene) {
        // Clears sceneName first, so targetScene always takes that key. Its previous key, if
        // different, stays in the dictionary. CurScene is set without running any enter or exit
        // hooks.
        DicScenes.Remove(sceneName);
        if (!DicScenes.ContainsKey(sceneName)) {
            DicScenes.Add(sceneName, targetScene);
            targetScene.SceneName = sceneName;
        }
        CurScene = targetScene;
    }

    /// <summary>
    /// 切换场景
    /// </summary>
    public void ChangeScene(string sceneName, object sceneInfo = null) {
        SceneBase scene = null;
        DicScenes.TryGetValue(sceneName, out scene);
        // An unknown name logs a warning and leaves the current scene running.
        if (scene == null) {
            Debug.LogWarning("<ChangeScene Error> Scene Not Exist, sceneName = " + sceneName);
            return;
        }

        // The exit hooks run in the order before, main, after, and the current scene is cleared
        // before the new one enters.
        if(CurScene != null) {
            CurScene.OnExitBefore();
            CurScene.OnExit();
            CurScene.OnExitAfter();
            CurScene = null;
        }

        // Frees unused assets between leaving the old scene and entering the new one.
        Resources.UnloadUnusedAssets();
        scene.OnEnterBefore(sceneInfo);
        scene.OnEnter(sceneInfo);
        scene.OnEnterAfter(sceneInfo);
        // Set only after all three enter hooks have run, then followed by a full garbage
        // collection.
        CurScene = scene;
        System.GC.Collect();
    }
    
    /// <summary>
    /// 进入读档界面第一个场景
    /// </summary>
    public void EnterLoadingScene(bool isGameStart)
    {
        // Outside game start, this goes to the scene keyed "Lobby" through ChangeScene, so that
        // name must be in the dictionary.
        if(isGameStart == false)
        {
            ChangeScene("Lobby");
            return;
        }
        // Enters the loading scene directly, without the dictionary and without exiting any
        // current scene.
        mLoadingScene.OnEnterBefore(null);
        mLoadingScene.OnEnter(null);
        mLoadingScene.OnEnterAfter(null);
        CurScene = mLoadingScene;
    }
    /// <summary>
    /// 进入英雄实验场景
    /// </summary>
    public void EnterHeroTrialScene(bool isGameStart)
    {
    }

    /// <summary>
    /// Returns false for unknown names instead of throwing.
    /// </summary>
    public bool IsSceneLoaded(string sceneName) {
        if (DicScenes.ContainsKey(sceneName))
            return DicScenes[sceneName].isLoaded;

        return false;
    }

    public void Update()
    {
    }
}
