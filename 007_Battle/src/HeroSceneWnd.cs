/*
 * Mediates the hero detail window. On open it reads a comma-separated transData string to choose
 * which hero attributes to show, then wires the close button and the back key. After that it
 * reacts to hero growth, skin, equipment, artifact and soul notifications by refreshing parts of
 * HeroSceneWndComponent. Growth results such as rank up, exceed, star up, title and wake up first
 * reactivate the window root, while equipment results refresh the attribute panel directly. The
 * back key callback pushed in AddEventListener is popped in ReturnHero, which closes this window
 * and opens AllHeroWnd.
 */
using UnityEngine;
using CALNEREN.Interfaces;


public class HeroSceneWnd : BaseWnd
{
    /// <summary>
    /// 窗口组件
    /// </summary>
    public HeroSceneWndComponent mHeroSceneWndComp;
    private System.Collections.Generic.List<int> mListNotification = new System.Collections.Generic.List<int>()
    {
        ArtNotificationType.LoginInitHeroResult,
        ArtNotificationType.HeroRankUpResult,
        ArtNotificationType.HeroExceedResult,
        ArtNotificationType.UpgradeHeroStarResult,
        ArtNotificationType.HeroTitleIpResult,
        ArtNotificationType.HeroWakeUpResult,
        ArtNotificationType.OpenSkinHeroWndResult,
        ArtNotificationType.RefreshSkinHeroWndResult,
        ArtNotificationType.HeroChangeSkinResult,
        ArtNotificationType.HeroEquipIpResult,
        ArtNotificationType.TakeoffItemResult,
        ArtNotificationType.RefineItemResult,
        ArtNotificationType.StrengthenItemResult,
        ArtNotificationType.OneKeyFAEquipIpResult,
        ArtNotificationType.AddPlayerIsHeroCountResult,
        ArtNotificationType.SubPlayerIsHeroCountResult,
        NotificationID.MSG_HERO_FIGHT_SOUL_UP
    };
    public static string NAME = "HeroSceneWnd";

    public override System.Collections.Generic.IList<int> ListNotificationInterests()
    {

        return mListNotification;
    }

    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);//处理字典里的事件

        // The checks are separate ifs rather than an else-if chain, but each ID in the
        // subscription list matches only one of them.
        if (notification.ID == ArtNotificationType.LoginInitHeroResult)
        {
            HandleNtyLoginInitInfo();
        }
        if (notification.ID == ArtNotificationType.HeroRankUpResult)
        {
            // Rank up refreshes the attribute window and then plays the upgrade panel's effect.
            HeroProxy _heroProxy = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
            if (WndRootGameobject != null)
            {
                WndRootGameobject.SetActive(true);
                if (mHeroSceneWndComp != null)
                {
                    mHeroSceneWndComp.RefreshHeroAttrubuteWnd();
                    mHeroSceneWndComp.heroUpgrade.ShowEff();
                }
            }
        }
        // Exceed, star up, title and wake up all redraw the attributes from the proxy's current
        // heroBaseInfo and Type with true; only exceed also plays an effect.
        if (notification.ID == ArtNotificationType.HeroExceedResult)
        {
            HeroProxy _heroProxy = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
            if (WndRootGameobject != null)
            {
                WndRootGameobject.SetActive(true);
                if (mHeroSceneWndComp != null)
                {
                    mHeroSceneWndComp.RefreshHeroAttribute(_heroProxy.heroBaseInfo,_heroProxy.Type,true);
                    mHeroSceneWndComp.heroExceed.ShowEff();
                }
            }
        }
        // 升星
        if (notification.ID == ArtNotificationType.UpgradeHeroStarResult)
        {
            HeroProxy _heroProxy = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
            if (WndRootGameobject != null)
            {
                WndRootGameobject.SetActive(true);
                if (mHeroSceneWndComp != null)
                {
                    mHeroSceneWndComp.RefreshHeroAttribute(_heroProxy.heroBaseInfo, _heroProxy.Type, true);
                   
                }
            }
        }
        //授勋返回
        if (notification.ID == ArtNotificationType.HeroTitleIpResult)
        {
            HeroProxy _heroProxy = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
            if (WndRootGameobject != null)
            {
                WndRootGameobject.SetActive(true);
                if (mHeroSceneWndComp != null)
                {
                    mHeroSceneWndComp.RefreshHeroAttribute(_heroProxy.heroBaseInfo, _heroProxy.Type, true);
                }
            }
        }

        //觉醒
        if (notification.ID == ArtNotificationType.HeroWakeUpResult)
        {
            HeroProxy _heroProxy = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
            if (WndRootGameobject != null)
            {
                WndRootGameobject.SetActive(true);
                if (mHeroSceneWndComp != null)
                {
                    mHeroSceneWndComp.RefreshHeroAttribute(_heroProxy.heroBaseInfo, _heroProxy.Type, true);
                }
            }
        }

        //打开换肤界面
        if (notification.ID == ArtNotificationType.OpenSkinHeroWndResult)
        {
            // Opening, refreshing and changing skins each call a separate component method and
            // read nothing from the notification.
            mHeroSceneWndComp.ShowSkinHero();
        }

        //刷新换肤界面
        if (notification.ID == ArtNotificationType.RefreshSkinHeroWndResult)
        {
            mHeroSceneWndComp.RefreshSkinHero();
        }

        // 换皮
        if (notification.ID == ArtNotificationType.HeroChangeSkinResult)
        {
            mHeroSceneWndComp.RefreshHeroSkin();
        }

        // 魂技升级: the soul panel is part of this window
        if (notification.ID == NotificationID.MSG_HERO_FIGHT_SOUL_UP)
        {
            // The soul panel is reached through the component, so this assumes the component was
            // set in OnOpen.
            mHeroSceneWndComp.heroSoulWnd.RefreshHeroSoul();
        }

		if(notification.ID == ArtNotificationType.HeroEquipIpResult)
		{
            // Body holds the hero id as text, and int.Parse throws if it is not a number. Example:
            // a body of 1005 refreshes hero 1005's artifact item, then both artifact windows are
            // closed.
            if(notification.Body != null)
            {
                int herId = int.Parse(notification.Body.ToString());
                mHeroSceneWndComp.RefreshHeroArtifactItem(herId);
                Game.GetUIManager().CloseWnd(SelectArtifactWnd.NAME, false);
                Game.GetUIManager().CloseWnd(HeroArtifactWnd.NAME, false);
            }
			
		}
		// Taking off, refining, strengthening and one-key equipping all redraw the whole attribute
		// window rather than a single slot.
		if (notification.ID == ArtNotificationType.TakeoffItemResult)
		{
            mHeroSceneWndComp.RefreshHeroAttrubuteWnd();
		}
		if (notification.ID == ArtNotificationType.RefineItemResult)
		{
            mHeroSceneWndComp.RefreshHeroAttrubuteWnd();
		}
        if (notification.ID == ArtNotificationType.StrengthenItemResult)
        {
            mHeroSceneWndComp.RefreshHeroAttrubuteWnd();
        }
        if (notification.ID == ArtNotificationType.OneKeyFAEquipIpResult)
        {
            mHeroSceneWndComp.RefreshHeroAttrubuteWnd();
        }
        // The add and sub hero count results share the same refresh.
        if (notification.ID == ArtNotificationType.AddPlayerIsHeroCountResult ||
            notification.ID == ArtNotificationType.SubPlayerIsHeroCountResult)
        {
            mHeroSceneWndComp.RefreshHeroAttrubuteWnd();
        }

    }

    /// <summary>
    /// Handles the login hero init result by reactivating the window root when it exists.
    /// </summary>
    private void HandleNtyLoginInitInfo()
    {
        HeroProxy _heroProxy = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        if (WndRootGameobject != null)
        {
            WndRootGameobject.SetActive(true);
            if (mHeroSceneWndComp != null)
            {
            }
        }

    }

    /// <summary>
    /// The component is fetched and the hero list is refreshed before transData is read, so the
    /// attribute view works from the current list.
    /// </summary>
    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        mHeroSceneWndComp = WndRootGameobject.GetComponent<HeroSceneWndComponent>();
        HeroProxy _heroProxy = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;

        _heroProxy.RefreshHeroList();//因为将英雄伙伴的添加放在一个列表里面创建，所以在serverproxy里面，找不到英雄的情况下，如果查看伙伴就必须找到英雄界面存进来的伙伴


        if (_heroProxy != null)
        {
            if (mHeroSceneWndComp != null)
            {
                if (transData != null)
                {
                    // transData is read as "type,a,b". Example: "1,3,5" gives indextype 1 and
                    // calls TaskHeroAttribute(3, 5). Type 1 needs at least three parts and type 2
                    // at least two, or indexing strpath throws. Parts that don't parse stay 0.
                    string[] strpath = transData.ToString().Split(',');
                    int indextype = 0;
                    int.TryParse(strpath[0], out indextype);
                    if (indextype == 1)
                    {
                        int a = 0;
                        int b = 0;
                        int.TryParse(strpath[1], out a);
                        int.TryParse(strpath[2], out b);
                        WndRootGameobject.SetActive(true);
                        mHeroSceneWndComp.TaskHeroAttribute(a,b);
                    }
                    // Type 2 only activates the root and does not call TaskHeroAttribute; other
                    // types change nothing here.
                    if (indextype == 2)
                    {
                        int a = 0;
                        int.TryParse(strpath[1], out a);
                        
                        WndRootGameobject.SetActive(true);
                      
                    }

                }
                else
                {
                    // With no transData, the default view opens through TaskHeroAttribute(0, 0).
                    WndRootGameobject.SetActive(true);
                    mHeroSceneWndComp.TaskHeroAttribute(0,0);
                }
            }
        }
        else
        {
            WndRootGameobject.SetActive(false);
        }
        
 
        // Listeners are added on every open, after the window state has been set.
        AddEventListener();
    }

    /// <summary>
    /// The hero list is refreshed each time, but attributes are redrawn only when the window and
    /// component exist and the current scene is MainScene.
    /// </summary>
    public override void OnRefresh()
    {
        base.OnRefresh();
        HeroProxy _heroProxy = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        _heroProxy.RefreshHeroList();

        if (WndRootGameobject != null && mHeroSceneWndComp != null)
        {
            if (Game.GetScenesManager().CurrentScene.SceneName == MainScene.NAME)
            {
                mHeroSceneWndComp.RefreshHeroAttrubuteWnd();
            }

        }
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    /// <summary>
    /// 添加事件侦听
    /// </summary>
    void AddEventListener()
    {
        if (mHeroSceneWndComp != null)
        {
            // Assigning onClick replaces any earlier click handler. The back key callback passes
            // null because ReturnHero does not read its GameObject argument.
            UIEventListener.Get(mHeroSceneWndComp.close.gameObject).onClick = ReturnHero;

            Game.Instance().PushKeyPressedCallBack(() => { ReturnHero(null); });
        }


    }
    /// <summary>
    /// 关闭英雄界面
    /// </summary>
    /// <param name="go"></param>
    void OnCloseHero(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(Audios.UIAudio.UIAudio_000007);
        Game.GetUIManager().CloseWnd(HeroSceneWnd.NAME, false);
        GuideProxy _guideProxy = Facade.RetrieveProxy(GuideProxy.NAME) as GuideProxy;
        if (_guideProxy.topForceGuideStep != null && _guideProxy.topForceGuideStep.guideID == EventGuideIdTable.GUI_3003020)
        {
            Facade.SendNotification(ArtNotificationType.OpenTopForceGuideResult);
        }


    }

    void ReturnHero(GameObject go)
    {
        // The back key callback pushed in AddEventListener is popped first, so it is gone before
        // this window closes and AllHeroWnd opens.
        Game.Instance().PopKeyPressedCallBack();
        Game.GetAudioManager().PlayUIAudio(Audios.UIAudio.UIAudio_000007);
        Game.GetUIManager().CloseWnd(NAME, false);
        Game.GetUIManager().OpenWnd(AllHeroWnd.NAME, true, true);
    }
}
