/*
 * Drives the hero trial window: it listens for four trial commands and forwards proxy data or
 * server results to the UI_HeroTrailWndComponent on its root object. OnOpen caches that component,
 * then wires the close button and pushes a key-press callback that closes the window the same way.
 * Closing plays a sound, asks for a scene-loading fade and pops the key callback. Once the fade-in
 * finishes, FadeInSceneLoadingEnd closes this window and returns to the main scene.
 */
using System;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using UnityEngine;

// 试玩魔童

public class HeroTrialWnd : BaseWnd
{
    public static String NAME = "HeroTrialWnd";

    private UI_HeroTrailWndComponent mHeroTrailWndComp = null;
    private List<int> mListNotification = new List<int>()
    {
        GameCommandList.HERO_TRIAL_TOLLGATE,
        GameCommandList.HERO_TRIAL_GETBOX,
        GameCommandList.HERO_TRIAL_RESURRECTION,
        GameCommandList.HERO_TRIAL_GET_BATTLE_RESULT
    };

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);

        if (notification.ID == GameCommandList.HERO_TRIAL_TOLLGATE)
        {
            // Tollgate data lives in HeroTrialProxy. The root is reactivated first so the window
            // becomes visible before the component is filled.
            HeroTrialProxy pProxy = Facade.RetrieveProxy(HeroTrialProxy.NAME) as HeroTrialProxy;
            if (null != WndRootGameobject)
            {
                WndRootGameobject.SetActive(true);
                if (null != mHeroTrailWndComp)
                {
                    mHeroTrailWndComp.SetHeroTrailTollgateData(pProxy.trialTollgate);
                }
            }
        }
        else if (notification.ID == GameCommandList.HERO_TRIAL_GETBOX)
        {
            HeroTrialProxy pProxy = Facade.RetrieveProxy(HeroTrialProxy.NAME) as HeroTrialProxy;
            if (null != WndRootGameobject)
            {
                WndRootGameobject.SetActive(true);
                if (null != mHeroTrailWndComp)
                {
                    mHeroTrailWndComp.ShowEnemyWnd(pProxy.trialEnemyHero);
                }
            }
        }
        else if (notification.ID == GameCommandList.HERO_TRIAL_RESURRECTION)
        {
            // The body carries a guide sub-system id. The resurrection panel opens only when it
            // equals the hero trial resurrection id; any other value is ignored.
            if (Convert.ToUInt32(notification.Body) == (uint)GuideSubSystemID.SUB_HEROTRIAL_RESURRECTION)
            {
                if (null != WndRootGameobject)
                {
                    WndRootGameobject.SetActive(true);
                    if (null != mHeroTrailWndComp)
                    {
                        mHeroTrailWndComp.ShowResurrectionWnd();
                    }
                }
            }
        }
        else if (notification.ID == GameCommandList.HERO_TRIAL_GET_BATTLE_RESULT)
        {
            // The body is a battle type: type 1 clears the defeated enemy, types 3 and 4 both
            // refresh box data from the server, and any other type does nothing.
            if (Convert.ToInt32(notification.Body) == (int)BattleTypeDef.BATTLE_TYPE_1)
            {
                mHeroTrailWndComp.ClearanceEnemy();
            }
            if (Convert.ToInt32(notification.Body) == (int)BattleTypeDef.BATTLE_TYPE_3)
            {
                mHeroTrailWndComp.ServerBoxData();
            }
            if (Convert.ToInt32(notification.Body) == (int)BattleTypeDef.BATTLE_TYPE_4)
            {
                mHeroTrailWndComp.ServerBoxData();
            }
        }
    }
    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        mHeroTrailWndComp = WndRootGameobject.GetComponent<UI_HeroTrailWndComponent>();
        // Must run after the component lookup, since AddEventListener registers nothing while the
        // component is null.
        AddEventListener();
    }
    private void AddEventListener()
    {
        if (null != mHeroTrailWndComp)
        {
            UIEventListener.Get(mHeroTrailWndComp.closeBtn.gameObject).onClick = OnCloseWnd;
            // Each open pushes one callback and OnCloseWnd pops one, which keeps the key-press
            // stack balanced when the window is closed through the button or the key.
            Game.Instance().PushKeyPressedCallBack(
                delegate()
                {
                    OnCloseWnd(null);
                }
            );
        }
    }
    public void FadeInSceneLoadingEnd()
    {
        Game.GetUIManager().CloseWnd(HeroTrialWnd.NAME, false);

        Game.GetScenesManager().ChangeScene(MainScene.NAME, null);
        Game.GetUIManager().OpenWnd(MainSceneWnd.NAME, false, false, null, EUILayer.MaxLayer);
    }
    void OnCloseWnd(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(700007, 0);
        // The scene change is deferred: the loading window calls FadeInSceneLoadingEnd back once
        // its fade-in ends, and that closes this window and loads the main scene.
        SendNotification(GameCommandList.SCENE_LOADING_START, new TopLoadingWnd.SceneLoadingFadeInEnd(FadeInSceneLoadingEnd));
        Game.Instance().PopKeyPressedCallBack();
    }
    protected override void OnClose()
    {
        base.OnClose();
    }
}
