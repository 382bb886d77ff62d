/*
 * Game-wide singleton that owns the persistent "Game" GameObject and the manager components under
 * it, and hands them out through static getters. GameEntry drives startup. InitAndPlayLogoVideo
 * copies its flags and creates the root object; then Init and GameStart register the start-up
 * mediators, create the managers, start loading and request a version check. CreateManagers does
 * nothing until the root object exists, so that order matters. The class also looks up localized
 * text in DBStore, sends error logs to an on-screen label and the error collector, and handles
 * Escape through a stack of callbacks. It is not a MonoBehaviour, so Update runs only when
 * something calls it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Patterns;

using ProtoBuf;

using SanGuo.DB;

public class Game 
{
	/// <summary>Why the server logged the role out (the errno of the kick message).</summary>
	public enum ELogout { LO_ROLE_NAME_CONFLICT = 1 }

	public static Game Instance()
	{
		// Created on first call. The protected constructor also sets instance, so a subclass
		// constructed directly becomes the instance too.
		if(null == instance)
		{
			instance = new Game();
		}
		return instance;
	}
	#region 事件
	public delegate void VoidKeyPressedCallBack();

	#endregion
	// Protected constructor is sometimes useful for base Singletons
	protected Game()
	{
		instance = this;
		mGameStartLoad = null;
	}
	public string CameraFileName{get;set;}
	
	public bool showFPS
	{
		get
		{
			return mShowFPS;
		}
	}
	public bool playLocal
	{
		get
		{
			return mPlayLocal;
		}
	}
	
	public bool guide{get;set;}
	public bool prologue{get;set;}
	public bool skipPVE{get;set;}
	public bool battleSpecialCamera{get;set;}
	public bool forceCloseBattleBodyEffect{get;set;}
	public bool sceneFirstFight{get;set;}
	public int gameTimeZone{get;set;}
	/// <summary>
	/// 如果插入了多语言新插件，这里可以优化手机开启新引擎的时间，
	/// 现在更新新app，引擎会清一次缓存
	/// </summary>
	public bool mLanguageChange{get;set;}
	
	/// <summary>
	/// Kept when the build config file is empty; GameEntry otherwise overwrites it with the [build]
	/// version value.
	/// </summary>
	private string _appVersion = "0.0.0.1";
    public string appVersion
    {
        get{ return _appVersion; }
        set { _appVersion = value; }
    }
	
	private static Game instance;
	GameObject mObjGameApp = null;
	
	// manager
	private ScenesManager	mScenesManager;		
	private ResourceManager mResourceMgr;
	private UIManager		mUIManager;
	private SGLocalization	localization;
	private CameraManager	mCameraMgr;
	private NetManager		mNetMgr;
	private TimeManager		mTimeMgr;
	private ModuleJumpManager mModuleJumpMgr;
	private AudioManager	mAudioMgr;
	private SDKProxy		mSDKProxy;
	private APNComponent	mAPNComponet;
	private BattlePlayer	mBattlePlayer;
	private GameStartLoad	mGameStartLoad;
	
	public bool openHeroSoul = false; 
	public bool openHeroArtifact = false; 
    public int openMuCount = 6;

	private bool	mShowFPS = false;
	public bool	mPlayLocal = false;
	
	public UILabel debugLabel;
	/// <summary>
	/// Number of errors written to debugLabel since it was last cleared.
	/// </summary>
	private int mLogCount = 0;
	public bool isUseDebugLabel = false;
	
	//keyPress回调的栈
	protected Stack<VoidKeyPressedCallBack> keyPressedCallBackStack = new Stack<VoidKeyPressedCallBack>();
	
	public void DebugCallBack( string logString, string stackTrace, LogType type) 
	{
	     // Warnings and plain logs are ignored; only errors and exceptions reach the label and the
	     // collector.
	     if (type == LogType.Error || type == LogType.Exception) 
	     {
	     	#region 本地临时Debug
	         if(debugLabel != null && isUseDebugLabel)
	         {
	        	// Starting from 0, the label collects 21 entries. The 22nd error first empties it
	        	// and resets the count, so the label holds at most 21 entries.
	        	if(mLogCount > 20)
	         	{
	        		debugLabel.text = string.Empty;
	        		mLogCount = 0;
	         	}
	         	debugLabel.text += logString + "\n" + stackTrace + "\n";
	         	mLogCount++;
	         	//发现了战报数据有问题，立即保存
	         	if(Battle.BattleDataTable.Instance.fightReportExist)
	         	{
	         		// The report is saved under a fixed name and the flag is cleared, so later
	         		// errors save again only after a new fight report sets the flag.
	         		BattleScene bScene = GetScenesManager().GetBattleScene();
	         		bScene.SaveFightReport("FightReportDataErr");
	         		//多次战斗，立即保存覆盖
	         		Battle.BattleDataTable.Instance.fightReportExist = false;
	         	}
	         }
	         #endregion
			#region QA日志收集
			if(CollectError.isOpenCollectError)
			{
				string theErrorMessage = string.Format("{0}\n{1}", logString, stackTrace);
				CollectError.SaveErrorToLocal(theErrorMessage);		
			}
			#endregion
	     }
	}
	
	public void InitAndPlayLogoVideo(GameEntry entry) {
		mShowFPS 												= entry.showFPS;
		mPlayLocal 												= entry.playLocal;
		guide 													= entry.guide;
		prologue 												= entry.prologue;
		skipPVE 												= entry.skipPVE;
		battleSpecialCamera 									= entry.battleSpecialCamera;
		forceCloseBattleBodyEffect 								= entry.forceCloseBattleBodyEffect;
		sceneFirstFight 										= entry.sceneFirstFight;
        openMuCount = entry.openMuCount;
		
		// Creates the root object only once; a second call copies the flags again but keeps the
		// existing object.
		CreateGameAppOBJ();
	}
	
	public void Init(GameEntry entry) {
		Battle.BattleGlobal.Init();
	}
	
	public void GameStart() {
		Debug.LogWarning(System.DateTime.Now.ToString("GameStart yyyy:MM:dd hh:mm:ss.ffff"));
		
		// A fresh GameStartLoad replaces any mediator already registered under its name, so a
		// repeated GameStart runs with the new one.
		mGameStartLoad = new GameStartLoad();
		if(Facade.Instance.HasMediator(GameStartLoad.NAME)) {
			Facade.Instance.RemoveMediator(GameStartLoad.NAME);
		}
		Facade.Instance.RegisterMediator(mGameStartLoad);
		// LaunchProxy is registered as a mediator once and kept across later GameStart calls.
		if(!Facade.Instance.HasMediator(LaunchProxy.NAME)) {
			Facade.Instance.RegisterMediator(new LaunchProxy());
		}
		// Runs before the loader starts and before the server-list proxy is retrieved below. It
		// does nothing if InitAndPlayLogoVideo has not yet created the root object.
		CreateManagers();
		mGameStartLoad.Start();
		
		ServerListProxy _serverListProxy = Facade.Instance.RetrieveProxy(ServerListProxy.NAME) as ServerListProxy;
		_serverListProxy.ReqVersionCheck();
	}
	
	private PlayLogoMovieComponent PlayLogoVideo() {
		PlayLogoMovieComponent playLogoMovieComponent = null;
		// Without the root object there is nothing to attach the player to, so null is returned.
		if(null == mObjGameApp) {
			return playLogoMovieComponent;
		}
		GameObject theObj = new GameObject("PlayLogoMovieComponent");
		playLogoMovieComponent = theObj.AddComponent("PlayLogoMovieComponent") as PlayLogoMovieComponent;
		theObj.transform.parent = mObjGameApp.transform;
		
		return playLogoMovieComponent;
	}
	
	private void CreateGameAppOBJ() {
		if(null != mObjGameApp) {
			return;
		} else {
			mObjGameApp = new GameObject("Game");
			mSDKProxy = mObjGameApp.AddComponent<SDKProxy>();
			mSDKProxy.InitProxy();
			mObjGameApp.AddComponent<GameAppComponent>();
			// The FPS display is added only when requested, and only off Android and iOS.
			if( true == mShowFPS && Application.platform != RuntimePlatform.Android 
				&& Application.platform != RuntimePlatform.IPhonePlayer)
			{
				mObjGameApp.AddComponent<ShowFPS>();
			}
			mTimeMgr = mObjGameApp.AddComponent("TimeManager") as TimeManager;
			// Keeps the root, and every manager parented to it, alive across scene loads.
			GameObject.DontDestroyOnLoad(mObjGameApp.transform);
			mAPNComponet = mObjGameApp.AddComponent<APNComponent>();
		}
	}
	
	public void DestoryGameObj(){
		// Destroys the root together with its child managers, and clears the references listed
		// here so the null checks in CreateGameAppOBJ and CreateManagers rebuild those.
		GameObject.DestroyImmediate(mObjGameApp);
		mObjGameApp = null;
		mScenesManager = null;	 		
		mResourceMgr = null;
		mUIManager	= null; 
		localization = null;
		mCameraMgr = null;
		mNetMgr = null;
		mTimeMgr = null;
		mModuleJumpMgr = null;
		mAudioMgr = null;
		mSDKProxy = null;
		mAPNComponet = null;
	}
	
	private void CreateManagers() {
		// Each manager is created only if its field is null, so calling this again fills in only
		// the missing ones; each becomes a child of the root object.
		if(null == mObjGameApp) {
			return;
		}
		
		if(null == mScenesManager)
		{
			GameObject scenesMgr = new GameObject("ScenesManager");
			mScenesManager = (ScenesManager)scenesMgr.AddComponent("ScenesManager");
			mScenesManager.transform.parent = mObjGameApp.transform;
		}
		
		if(null == mResourceMgr)
		{
			GameObject resourceMgr = new GameObject("ResourceManager");
			mResourceMgr = (ResourceManager)resourceMgr.AddComponent("ResourceManager");
			mResourceMgr.transform.parent = mObjGameApp.transform;
		}
		
		if(null == mUIManager)
		{
			GameObject uiManager = new GameObject("UIManager");
			mUIManager = (UIManager)uiManager.AddComponent("UIManager");
			mUIManager.transform.parent = mObjGameApp.transform;
			//创建mUIManager时，默认加载DBWND.Dat,这个属性用来检测DBWND.Dat是否加载成功	 
			mUIManager.DBWndInit = false;
		}
		if(null == mNetMgr)
		{
		 	GameObject netMgr = new GameObject("NetManager");
			mNetMgr = (NetManager)netMgr.AddComponent("NetManager");
			mNetMgr.transform.parent = mObjGameApp.transform;
			// RegistNetProxys runs once, when the NetManager is first created.
			mNetMgr.RegistNetProxys(true);	
		}
		
		if(null == mModuleJumpMgr)
		{
			GameObject moduleJumpMgr = new GameObject("ModuleJumpManager");
			mModuleJumpMgr = (ModuleJumpManager)moduleJumpMgr.AddComponent("ModuleJumpManager");
			mModuleJumpMgr.transform.parent = mObjGameApp.transform;
		}
		
		if(null == mCameraMgr)
		{
			GameObject cameraMgr = new GameObject("CameraManager");
			mCameraMgr = (CameraManager)cameraMgr.AddComponent("CameraManager");
			mCameraMgr.transform.parent = mObjGameApp.transform;
		}
		
		//战斗管理器都放在这里
		//1.战斗播放器
		if(null == mBattlePlayer)
		{
			GameObject battlePlayer = new GameObject("BattlePlayer");
			mBattlePlayer = (BattlePlayer)battlePlayer.AddComponent("BattlePlayer");
			mBattlePlayer.transform.parent = mObjGameApp.transform;
		}
		
		if(null == mAudioMgr)
		{
			GameObject am = new GameObject("AudioManager");
			mAudioMgr = (AudioManager)am.AddComponent("AudioManager");
			mAudioMgr.transform.parent = mObjGameApp.transform;
		}
		
		if(null == localization) {
			// The localization object is a plain class, not a component, so it is not attached to
			// the root.
			localization = new SGLocalization();
		}
	}
	
	/// <summary>
	/// Each getter goes through Instance(), so it creates the Game if needed, but it returns null
	/// until the matching manager has been created.
	/// </summary>
	public static SDKProxy GetSDKProxy() {
		return Instance().mSDKProxy;
	}
	
	public static ResourceManager GetResourceManager() {
		return Instance().mResourceMgr;
	}
	
	public static ScenesManager GetScenesManager() {
		return Instance().mScenesManager;
	}
	
	public static CameraManager GetCameraManager() {
		return Instance().mCameraMgr;
	}
	
	public static UIManager GetUIManager() {
		return Instance().mUIManager;
	}
	
	public static ModuleJumpManager GetModuleJumpManager() {
		return Instance().mModuleJumpMgr;
	}
	
	public static SGLocalization GetLocalization() {
		return Instance().localization;
	}
	
	public static NetManager GetNetManager() {
		return Instance().mNetMgr;
	}
	
	public static BattlePlayer GetBattlePlayer() {
		return Instance().mBattlePlayer;
	}
	
	public static TimeManager GetTimeManager() {
		return Instance().mTimeMgr;
	}
	
	public static AudioManager GetAudioManager() {
		return Instance().mAudioMgr;
	}
	
	public static APNComponent GetAPNComponent() {
		return Instance().mAPNComponet;
	}

	/// <summary>The registered proxy of that name as T, or null.</summary>
	public static T GetProxy<T>(string proxyName) where T : class {
		return Facade.Instance.RetrieveProxy(proxyName) as T;
	}

	/// <summary>Vertical offset of the UI centre; this layout has none.</summary>
	public static float DY = 0f;
	/// <summary>Name prefix of the planted snowmen in the main city; clicks on them are ignored.</summary>
	public const string PLANT_SNOWMAN = "Snowman";
	/// <summary>Turns an upper-cased building name into its FunctionOpen key name.</summary>
	public const string CUSTOM_FUNCTION_OPEN_KEY = "{0}";
	/// <summary>Language key of the "opens at level" text after the level number.</summary>
	public const string FUNCTION_OPEN_LEVEL_LABEL = "FunctionOpenLevel";

	public static class NotifyMsg {
		public const int OnRm_ICON_LOADED = 0x8F30;
	}

	/// <summary>Game-server messages PVESceneWnd names.</summary>
	public static class GS {
		public static class S2CMsg {
			public const int S_MSG_PVESWEEP = (int)NET_ID_DEFINE.ID.AckPVESweep;
			public const int S_MSG_NOTIFYPVESWEEPAWARD = 0x8F31;
		}
	}
	
	public static string GetLanguageByKey(string key) {
		// A null key gives "Key Null" and an unknown key gives the key itself. Stored
		// two-character \n sequences become real line breaks. A call with only a key binds to this
		// overload, not the params one.
		if(null != key) {
			SanGuo.DB.Language language = DBStore.instance.getLanguage(key);
			if(null != language)
            {
				return language.Value.Replace("\\n" , "\n");
            }
			else
				return key;
		} else {
			return "Key Null";
		}
	}
	
	public static string GetLanguageByKeyValue(string key, params object[] objs) 
	{
			SanGuo.DB.Language language = DBStore.instance.getLanguage(key);
			if(null != language) 
			{
				// With no arguments string.Format is skipped, so braces in the text are returned
				// as stored.
				if(objs.Length >0)
				{
					string result = string.Format(language.Value,objs);
					return result.Replace("\\n" , "\n");
				}
				return language.Value.Replace("\\n" , "\n");					
			}
			return key;
		
	}
	

	
	public static string GetLanguageByKey(string key, params object[] objs) 
	{
		SanGuo.DB.Language language = DBStore.instance.getLanguage(key);
		if(null != language) {
			return string.Format(language.Value,objs).Replace("\\n" , "\n");
		} else if(!string.IsNullOrEmpty(key) ) {
			// An unknown non-empty key is itself used as the format string, so
			// GetLanguageByKey("{0} left", 3) gives "3 left" when no entry exists.
			return string.Format(key,objs).Replace("\\n" , "\n");
		}else {
			return key;
		}
	}
	
	public static Vector2 GetUIRootSize() {
		Vector2 result = Vector2.zero;
		// Height over width. 1024x768 gives 0.75, above 0.72, so the size is (1024, 768).
		// 1920x1080 gives 0.5625, so the size is (round(640/0.5625) = 1138, 640).
		float ratio = Screen.height * 1f / (Screen.width * 1f);
		if (ratio > 0.72f)//小于800*600
		{
			result = new Vector2(Mathf.Round(768f / ratio), 768f);
		}
		else
		{
			result = new Vector2(Mathf.Round(640f / ratio), 640f);
		}
		return result;
	}
	/// <summary>
	/// 增加场景里的KeyPress回调
	/// </summary>
	/// <param name='callback'>
	/// 回调函数
	/// </param>
	public void PushKeyPressedCallBack(VoidKeyPressedCallBack callback)
	{

		GuideProxy guideProxy = Facade.Instance.RetrieveProxy("GuideProxy") as GuideProxy;
		// The callback is pushed only when GuideProxy is registered and has no top forced guide
		// step; otherwise the call does nothing.
		if(guideProxy != null && guideProxy.topForceGuideStep == null)
		{
			this.keyPressedCallBackStack.Push(callback);
		}
	}
	/// <summary>
	/// 出栈
	/// </summary>
	public void PopKeyPressedCallBack()
	{
		// Popping an empty stack does nothing here instead of throwing.
		if(this.keyPressedCallBackStack.Count > 0)
		{
			this.keyPressedCallBackStack.Pop();
		}
	}
	/// <summary>
	/// 战斗期间，清空栈
	/// 这个地方比较奇怪，游戏里一直有场景显示但是没在战斗中时，也清栈了，
	/// 加上没有在战斗中的判断，导致主城强制引导不触发
	/// </summary>
	public void InBattleClearKeyPressedCallBack()
	{
		PVEProxy pveProxy = Facade.Instance.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
		// Clears only when PVEProxy is registered and the PVE scene was not opened from the guide.
		if(pveProxy != null && pveProxy.pveSceneFromGuide == false)
		{
			this.keyPressedCallBackStack.Clear();
		}
	}
	public void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			PVEProxy pveProxy = Facade.Instance.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
			// With no callbacks, or during a battle that the guide opened, Escape goes to the SDK
			// as a back-key message instead.
			if(keyPressedCallBackStack.Count == 0 || (BattleScene.inBattle && pveProxy.pveSceneFromGuide))
			{
				Hashtable param = new Hashtable();
				param.Add("msg", "keyPressed");
				param.Add("key", "back");
				string jsonStr = SanGuo.MiniJSON.jsonEncode(param);
				mSDKProxy.SendMsgToSdk(jsonStr);
			} 
			else
			{
				// Peek leaves the callback on the stack, where it stays until someone calls
				// PopKeyPressedCallBack.
				VoidKeyPressedCallBack callback = keyPressedCallBackStack.Peek();
				if(callback != null)
				{
					try
					{
						callback();
					} 
					catch (Exception e)
					{
						UnityEngine.Debug.LogError(e.StackTrace);
						// With the stack now empty, the next Escape goes to the SDK back-key
						// message.
						this.keyPressedCallBackStack.Clear();  //有时会在回调里报错，这时候清栈
					}
				}
			}	
		}
		// The loader is updated here only after GameStart has created it.
		if(mGameStartLoad != null)
		{
			mGameStartLoad.Update();
		}
	}
}
