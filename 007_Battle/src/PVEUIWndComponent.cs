/*
 * Coordinates the PVE screen's state window, chapter points window and bottom navigation.
 * ShowPVEWorldMap stores the proxy, caches the navigation component and hides the panels and
 * chapter points. It then passes the chapters of the current difficulty's selected mu to
 * StateWndComponent. The chapter points calls, OpenPrizeBox, ShowOpenPrizeBoxAnim and
 * ChnageToState forward to the child window components. ShowPVEWorldMap must run before Init and
 * before ShowPVEChapterPoints by id, because both use the navigation component and chapter info it
 * sets.
 */
using System.Collections.Generic;
using CALNEREN.Interfaces;
using UnityEngine;
using SanGuo.DB;

public class PVEUIWndComponent : MonoBehaviour {
    public GameObject stateWnd;
    public GameObject chapterPointsWnd;
    public GameObject muOpenPanel;
    public GameObject chapterOpenPanel;
	public GameObject bottomMenusPanel;

    private PVEProxy proxy;
    /// <summary>
    /// Chapter info for the selected mu, keyed by a chapter's MapID as looked up in
    /// ShowPVEChapterPoints.
    /// </summary>
    private Dictionary<int, PVEProxy.ChapterInfo> mMuChaptersInfo;
    //底部菜单导航栏
    private BottomNavigationComponent navComp;

    public void HideChapterOpenPanel()
    {
        if (chapterOpenPanel != null)
        {
            chapterOpenPanel.SetActive(false);
        }
    }

    // 显示对应难度和回的章节
    public void ShowPVEWorldMap(PVEProxy proxy, bool showMuAnim = true)
    {
        navComp = bottomMenusPanel.GetComponent<BottomNavigationComponent>();
        muOpenPanel.SetActive(false);
        chapterOpenPanel.SetActive(false);
        this.proxy = proxy;
        stateWnd.SetActive(true);
        chapterPointsWnd.SetActive(false);
        muOpenPanel.SetActive(false);



        int muIndex = proxy.difficultyInfoDic[proxy.curDifficultyType].selectMuIndex;

        // 章节信息 （关卡信息，是否可进入等）
        mMuChaptersInfo = proxy.GetChaptersInfo(muIndex);


        StateWndComponent stateWndCompoent = stateWnd.GetComponent<StateWndComponent>();

        if (stateWndCompoent != null)
        {
            stateWndCompoent.ShowPVEWorldMap(this, proxy, mMuChaptersInfo, showMuAnim);
        }
    }


    public void ShowPVEChapterPoints(int chapterID,bool anim)
    {
        StateWndComponent stateWndCompoent = stateWnd.GetComponent<StateWndComponent>();
        // Hidden while chapter points are open; ChapterPointWndComponent shows it again on close.
        stateWndCompoent.returnBtn.gameObject.SetActive(false);
        // The proxy is fetched again from the facade here instead of using the stored one.
        proxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
        if (proxy != null)
        {
            if (chapterPointsWnd != null)
            {
                ChapterPointWndComponent chapterPointWndCompoent = chapterPointsWnd.GetComponent<ChapterPointWndComponent>();
                List<PVEProxy.ChapterPrizeBox> prizeBoxs = proxy.GetPrizeBoxByChapterID(chapterID);
                if (chapterPointWndCompoent != null)
                {
                    stateWnd.SetActive(true);
                    chapterPointsWnd.SetActive(true);
                    if (anim)
                    {

                        // Starting at zero scale lets the scale-in animation grow the window from
                        // nothing.
                        chapterPointsWnd.transform.localScale = Vector3.zero;
                        UIManager.AddWndScaleInAnim(chapterPointsWnd.gameObject);
                    }

                    Chapter chapter = DBStore.instance.getChapter(chapterID);
                    // If the chapter is unknown or its MapID is not among the current mu's
                    // chapters, the window is shown but ShowPoints is not called.
                    if (chapter != null && mMuChaptersInfo.ContainsKey(chapter.MapID))
                    {
                        chapterPointWndCompoent.ShowPoints(this, proxy, mMuChaptersInfo[chapter.MapID], prizeBoxs);
                    }
                }
            }
        }
    }


    /// <summary>
    /// Needs proxy to be set by an earlier call, otherwise nothing happens. This overload always
    /// plays the scale-in animation.
    /// </summary>
    public void ShowPVEChapterPoints(PVEProxy.ChapterInfo chapterInfo, List<PVEProxy.ChapterPrizeBox> prizeBoxs)
    {
        if (proxy != null)
        {
            if (chapterPointsWnd != null)
            {
                ChapterPointWndComponent chapterPointWndCompoent = chapterPointsWnd.GetComponent<ChapterPointWndComponent>();
                if (chapterPointWndCompoent != null)
                {
                    chapterPointsWnd.SetActive(true);
                    chapterPointsWnd.transform.localScale = Vector3.zero;
                    UIManager.AddWndScaleInAnim(chapterPointsWnd.gameObject);
                    chapterPointWndCompoent.ShowPoints(this, proxy, chapterInfo, prizeBoxs);
                }
            }
        }
    }

    /// <summary>
    /// openPrizeBoxIndex is 1-based and is passed through unchanged.
    /// </summary>
    public void OpenPrizeBox(int openPrizeBoxIndex)
    {
        ChapterPointWndComponent chapterPointWndCompoent = chapterPointsWnd.GetComponent<ChapterPointWndComponent>();

        if (chapterPointWndCompoent != null)
        {
            
            chapterPointWndCompoent.OpenPrizeBox(openPrizeBoxIndex);
        }
    }

    public void ChnageToState(int index)
    {
        StateWndComponent stateWndCompoent = stateWnd.GetComponent<StateWndComponent>();

        if (stateWndCompoent != null)
        {
            stateWndCompoent.ChangeToState(index);
        }


    }

    public void ShowOpenPrizeBoxAnim()
    {
        ChapterPointWndComponent chapterPointWndCompoent = chapterPointsWnd.GetComponent<ChapterPointWndComponent>();
        chapterPointWndCompoent.ShowOpenBoxAnim();
    }

    public void Init()
    {
        navComp.Init(false);
    }

    /// <summary>
    /// Navigation updates are dropped until ShowPVEWorldMap has cached navComp.
    /// </summary>
    public void NoticeNavBtnUpdate(int level)
    {
        if (navComp != null)
        {
            navComp.ShowNavUpdate(level);
        }
    }

    public void NoticeSpriteUpdate(UpdateSytemType type,int count)
    {
        if (navComp != null)
        {
        	
            navComp.NoticeSpriteUpdate(type, count);

        }
    }
}
