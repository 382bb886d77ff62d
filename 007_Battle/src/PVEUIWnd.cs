/*
 * Drives the PVE world map window from notifications. OnOpen passes an optional box index to
 * Refresh, which stores it and, unless the PVE proxy's shouldRefresh is set, sends
 * SHOW_PVE_WORLDMAP with the chapter to show. HandleNotification then draws the map and chapter
 * points, plays the stored box opening once and may open the scene window. The same handler
 * refreshes navigation buttons and update markers when guide or player data notifications arrive,
 * but only once the window root exists.
 */
using System.Collections.Generic;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.Protocol;

public class PVEUIWnd : BaseWnd
{
    public static string NAME = "PVEUIWnd";
    private PVEProxy proxy;
    /// <summary>
    /// Box index stored by Refresh and consumed by the next SHOW_PVE_WORLDMAP; it is reset to 0
    /// after use so the opening plays once.
    /// </summary>
    private int mOpenBoxIndex = 0;
    public PVEUIWndComponent pveUIWndComp;
    List<int> mListNotification = new List<int>()
    {
        NotificationConst.SHOW_PVE_WORLDMAP,
        NotificationConst.PVE_BOX_OPEN,
        NotificationConst.SHOW_GUIDE_CLOUND,
        NotificationConst.PLAYER_TEMP_DATA_CHANGED
    };

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    public override void HandleNotification(INotification notification)
    {
        // Notifications that arrive before the window root exists are dropped entirely.
        if (WndRootGameobject != null)
        {
            proxy = base.Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
            if (notification.ID == NotificationConst.SHOW_PVE_WORLDMAP)
            {
                WndRootGameobject.SetActive(true);

                // A body that is not an NGTChapRecord makes the cast throw; a null body shows only
                // the map.
                if (notification.Body != null)
                {
                    NGTChapRecord chapterInfo = null;
                    if (notification.Body != null)
                    {
                        chapterInfo = (NGTChapRecord)notification.Body;
                    }
                    if (chapterInfo != null)
                    {
                        pveUIWndComp.ShowPVEWorldMap(proxy, true);
                        pveUIWndComp.ShowPVEChapterPoints((int)chapterInfo.chapterID, false);

                        //0-不播放动画  1,2,3-播放动画
                        if (mOpenBoxIndex > 0 && mOpenBoxIndex <= 3)
                        {//打开时开箱子
                            pveUIWndComp.OpenPrizeBox(mOpenBoxIndex);
                            mOpenBoxIndex = 0;
                        }
                        // The scene window opens for the chapter record's scene while the proxy's
                        // showSceneWnd is set; the flag is not cleared here.
                        if (proxy.showSceneWnd)
                        {
                            PVEProxy.ChapterScene sceneInfo = proxy.GetSceneBySceneID((int)chapterInfo.sceneID);
                            Game.GetUIManager().OpenWnd(PVESceneWnd.NAME, true, false, sceneInfo);
                        }
                    }
                    else
                    {
                        pveUIWndComp.ShowPVEWorldMap(proxy, true);
                    }
                }
                else
                {
                    pveUIWndComp.ShowPVEWorldMap(proxy, true);
                }

                // Runs for every map show, with or without a chapter, so navigation buttons match
                // the player level and update markers are current before Init.
                PlayerProxy playerProxy = facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                pveUIWndComp.NoticeNavBtnUpdate(playerProxy.playerBaseInfo.level);
                this.GetSystemUpdate();
                pveUIWndComp.Init();
            }
            if (notification.ID == NotificationConst.PVE_BOX_OPEN)
            {
                pveUIWndComp.ShowOpenPrizeBoxAnim();
            }
            if (notification.ID == NotificationConst.SHOW_GUIDE_CLOUND)
            {
                // Guide and player-data updates only redraw the buttons and markers while the
                // window is visible in the hierarchy.
                if(pveUIWndComp != null && WndRootGameobject.activeInHierarchy)
                {
                    PlayerProxy playerProxy = facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                    pveUIWndComp.NoticeNavBtnUpdate(playerProxy.playerBaseInfo.level);
                    this.GetSystemUpdate();
                }
            }
            if (notification.ID == NotificationConst.PLAYER_TEMP_DATA_CHANGED)
            {
                if (WndRootGameobject.activeInHierarchy && pveUIWndComp != null)
                {
                    this.GetSystemUpdate();
                }
            }
        }
    }

    /// <summary>
    /// Sets one update marker per system: UP_SKILL only when the skill tree is open, then UP_HERO,
    /// UP_EQUIP, UP_EMBATTLE, Up_RELICS and UP_TASK every time.
    /// </summary>
    void GetSystemUpdate()
    {
        //技能升级
        SkillTreeProxy skillProxy = facade.RetrieveProxy(SkillTreeProxy.NAME) as SkillTreeProxy;
        if (skillProxy.IsOpen())
        {
            pveUIWndComp.NoticeSpriteUpdate(UpdateSytemType.UP_SKILL, skillProxy.CheckSkillUpdate());
        }

        //武将添加升级更换
        HeroProxy heroProxy = facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;

        //装备添加升级更换
        RelicsProxy relicsproxy = facade.RetrieveProxy(RelicsProxy.NAME) as RelicsProxy;
        pveUIWndComp.NoticeSpriteUpdate(UpdateSytemType.UP_HERO, heroProxy.HeroOperation());
        pveUIWndComp.NoticeSpriteUpdate(UpdateSytemType.UP_EQUIP, heroProxy.EquipOperation);
        pveUIWndComp.NoticeSpriteUpdate(UpdateSytemType.UP_EMBATTLE, heroProxy.EmbattleBl());
        pveUIWndComp.NoticeSpriteUpdate(UpdateSytemType.Up_RELICS, relicsproxy.RelicsOperation());

        TaskProxy taskProxy = facade.RetrieveProxy("TaskProxy") as TaskProxy;
        pveUIWndComp.NoticeSpriteUpdate(UpdateSytemType.UP_TASK, taskProxy.CheckTaskUpdata());
    }

    /// <summary>
    /// A string that does not parse as an integer switches to state 0.
    /// </summary>
    public void ChangeToState(string strIndex)
    {
        int state = 0;
        int.TryParse(strIndex, out state);
        pveUIWndComp.ChnageToState(state);
    }

    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);

        if (transData != null)
        {
            // transData must be a boxed int; any other type makes this unboxing throw.
            int openBoxIndex = (int)transData;
            Refresh(openBoxIndex);
        }
        else
        {
            Refresh();
        }

        GuideProxy guideProxy = base.Facade.RetrieveProxy("GuideProxy") as GuideProxy;
        // Only at the first sub-step of the listed forced guides is the top centre guide panel
        // requested.
        if (guideProxy.topForceGuideStep != null
                && guideProxy.topForceGuideStep.curSubGuideIndex == 0)
        {
            if (guideProxy.topForceGuideStep.guideID == 101104 || guideProxy.topForceGuideStep.guideID == 101101    ||
                guideProxy.topForceGuideStep.guideID == 101102 || guideProxy.topForceGuideStep.guideID == 101108    ||
                guideProxy.topForceGuideStep.guideID == 101109 || guideProxy.topForceGuideStep.guideID == 101116    ||
                guideProxy.topForceGuideStep.guideID == 101134 || guideProxy.topForceGuideStep.guideID == 101120    ||
                guideProxy.topForceGuideStep.guideID == 101107 )
            {
                SendNotification(NotificationConst.REQ_SHOW_GUIDE_TOP_CENTER_PANEL);
            }
        }
    }

    /// <summary>
    /// Redraws only when returning from a guide fight; the flag is cleared first so later refreshes
    /// skip the redraw.
    /// </summary>
    public override void OnRefresh()
    {
        base.OnRefresh();
        PVEProxy proxy = this.facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
        if (proxy.fromGuideFightEnd)
        {
            proxy.fromGuideFightEnd = false;
            Refresh();
        }
    }

    /// <summary>
    /// mOpenBoxIndex is stored before the notification is sent because the window's own handler
    /// reads it when SHOW_PVE_WORLDMAP arrives.
    /// </summary>
    public void Refresh(int openBoxIndex = 0)
    {
        mOpenBoxIndex = openBoxIndex;
        pveUIWndComp = this.WndRootGameobject.GetComponent<PVEUIWndComponent>();
        proxy = base.Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;

        // While shouldRefresh is set no map notification is sent, but the main task check below
        // still runs.
        if (proxy != null && !proxy.shouldRefresh)
        {
            if (proxy.willShowChap != null)
            {
                SendNotification(NotificationConst.SHOW_PVE_WORLDMAP, proxy.willShowChap);
            }
            else
            {
                SendNotification(NotificationConst.SHOW_PVE_WORLDMAP, null);
            }
        }
        TaskProxy taskProxy = facade.RetrieveProxy("TaskProxy") as TaskProxy;
        taskProxy.CheckMainTask();
    }

    /// <summary>
    /// Redraws the map with false as the second argument, unlike the notification path, and does
    /// nothing until pveUIWndComp is set.
    /// </summary>
    public void RefreshPVEWorldMap()
    {
        proxy = base.Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
        if (pveUIWndComp != null)
        {
            pveUIWndComp.ShowPVEWorldMap(proxy, false);
        }
    }

    public void OpenChapter(int chapterID)
    {
        if (pveUIWndComp != null)
        {
            pveUIWndComp.ShowPVEChapterPoints(chapterID, false);
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
    }
}
