/*
 * Runs the startup sequence as a mediator. Start clears the stage flags and begins resource
 * preloading. Loader notifications then advance the splash progress and chain the atlas and
 * after-load steps, and a per-frame Update turns the finished-load flag into icon loading, scene
 * preparation and finally the login screen. The three bool flags act as one-shot handoffs between
 * these stages, and because Update checks them in sequence, all three can complete in a single
 * call. Battle config loading is a separate branch that reports back through the same finished
 * notification.
 */
using System.Collections;
using CALNEREN.Interfaces;
using System.Collections.Generic;
using SanGuo.DB;
using UnityEngine;
using Battle;

public class GameStartLoad : CALNEREN.Patterns.Mediator
{
    public static string NAME = "GameStartLoad";

    public GameStartLoad() : base(NAME)
    {
    }

    /// <summary>
    /// One-shot stage flags that Update consumes in the order mVersionUpdateComplated, mResLoadEnd,
    /// mEnableLogin.
    /// </summary>
    private bool mEnableLogin = false;
    private bool mResLoadEnd = false;
    private bool mVersionUpdateComplated = false;
	
	private bool mSerListLoadSuccess = false;
	
	/// <summary>
	/// Seconds accumulated by Update; no stage is processed until this reaches 1.5.
	/// </summary>
	private float mGameStartTime = 0f;
	/// <summary>
	/// Counts completed battle config loads; it is set back to 0 each time Notif_BattleResLoad
	/// arrives.
	/// </summary>
	private int mBattleResLoadCount = 0;
    /// <summary>
    /// The notifications HandleNotification reacts to; ListNotificationInterests returns this list
    /// as it is.
    /// </summary>
    private List<int> mListNotification = new List<int> {
        NotificationID.Notif_OpenLoadingScene, NotificationID.Notif_AfterLoadBundle, NotificationID.Notif_AfterLoadAllAtlas,
        NotificationID.Notif_ResAfterLoadFinished, NotificationID.Notif_BattleResLoad };

    public void Start()
    {          
        Reset();
        Game.GetResourceManager().PreLoad();
    }

    private void Reset()
    {
        mEnableLogin = false;
        mVersionUpdateComplated = false;

        mResLoadEnd = false;
    }

    /// <summary>
    /// 开启Loading界面
    /// </summary>
    public void OpenLoadingScene()
    {
		if(Game.GetScenesManager() != null)
		{
            Game.GetScenesManager().Init(Game.GetScenesManager().gameObject);

			Game.GetScenesManager().EnterLoadingScene(true);
		}
    }

    private bool ScenePrepare()
    {
		// Online play leaves the login step to Update's next check. Local play instead replays the
		// fight report file under the application data folder and never sets mEnableLogin.
		if(!Game.Instance().playLocal)	
	    {
		    mEnableLogin = true;
	    }
		else
		{
			PostLoad(System.IO.Path.Combine(Application.dataPath, "FightReportData.bytes"));
		}
		
        return true;
    }

    private void LoadGameRes()
    {
        IconManager.GetInstance().LoadIcon();
        mResLoadEnd = true;
    }

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);

        switch (notification.ID)
        {
            case NotificationID.Notif_OpenLoadingScene:
                OpenLoadingScene();
                break;
            case NotificationID.Notif_AfterLoadBundle:
                // Splash progress goes to 0.4 after bundles, 0.8 after atlases and 1 when the
                // login window opens.
                SDKProxy.SetSplashProgress(0.4f);
                Game.GetResourceManager().LoadAllAtlas();
                break;
            case NotificationID.Notif_AfterLoadAllAtlas:
                Game.GetResourceManager().AfterLoad();
                SDKProxy.SetSplashProgress(0.8f);
                break;
            case NotificationID.Notif_ResAfterLoadFinished:
                mVersionUpdateComplated = true;
                Debug.Log("ResAfterLoadFinished......");
                break;
            case NotificationID.Notif_BattleResLoad:
		        // The count restarts at zero so that the three loads below can be counted, and
		        // onBattleResLoadFinish expects one callback from each.
		        mBattleResLoadCount = 0;

                ActorEffectCfgMgr.Instance.Load(onBattleResLoadFinish,null);
                FlyWordCfgMgr.Instance.Load(onBattleResLoadFinish, null);
                BattleCameraCfgMgr.Instance.Load(onBattleResLoadFinish, null);
                break;
        }
    }

    private void onBattleResLoadFinish(object userData)
    {
        mBattleResLoadCount++;
        // This fires only when the count lands exactly on 3, e.g. once the ActorEffect, FlyWord
        // and BattleCamera configs have each reported once; any callbacks after the third send
        // nothing.
        if (mBattleResLoadCount == 3)
        {
            Facade.SendNotification(NotificationID.Notif_ResAfterLoadFinished);
        }
    }
    public void Update()
    {
        // This is a startup grace period in which frames only accumulate deltaTime until 1.5
        // seconds have passed (roughly 90 frames at 60 fps) before any stage runs.
        if (mGameStartTime < 1.5f)
		{
		    mGameStartTime += Time.deltaTime;
		    return;
		}

        // LoadGameRes sets mResLoadEnd, so the next check acts on it within this same call.
        if(mVersionUpdateComplated)
        {
            LoadGameRes();
            mVersionUpdateComplated = false;
        }

        if(mResLoadEnd)
        {
            mResLoadEnd = false;
            ScenePrepare();
        }

        if(mEnableLogin)
        {
            mEnableLogin = false;
            SDKProxy.SetSplashProgress(1f);
            // The preload window is closed here only on platforms other than Android and iOS.
            if (Application.platform != RuntimePlatform.Android && Application.platform != RuntimePlatform.IPhonePlayer)
            {
                Game.GetUIManager().CloseWnd(PreResLoadWnd.NAME, false);
            }

            Game.GetScenesManager().SetCurScene("Lobby", Game.GetScenesManager().GetLoginScene());
            Game.GetUIManager().OpenWnd(LoginWnd.NAME, true, false, null, EUILayer.MaxLayer);
            Game.GetUIManager().OpenTopWnds();
            SDKProxy.HideSplashScreen();
        }
    }

    //重放走到这
    public bool PostLoad(string fightReportPath)
    {
        // Replays the report at fightReportPath in the scenes manager's battle scene; the method
        // always returns true.
        BattleScene _mMainScene = Game.GetScenesManager().GetBattleScene();
        _mMainScene.RePlayWithLoaclData(fightReportPath);
        return true;
    }
}
