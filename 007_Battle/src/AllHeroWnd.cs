/*
 * Runs the all-heroes window. On open, it refreshes HeroProxy's hero list and fills the
 * UI_AllHeroWnd component on the window root, starting from the integer passed as transData, or 0
 * when there is none. It reacts only to WND_MSG_O_HERO, whose uint body is passed on when opening
 * HeroRecruitWnd; after that, this root is shown again and its data refreshed. The close button
 * and a pushed key-press callback share one close handler, which closes the window, may advance a
 * forced guide step, and pops that callback again.
 */
using UnityEngine;
using System.Collections.Generic;
using CALNEREN.Patterns;

public class AllHeroWnd : BaseWnd
{
    public UI_AllHeroWnd mAllHero;
    /// <summary>
    /// ListNotificationInterests returns this list, so WND_MSG_O_HERO is the only message handled
    /// in HandleNotification.
    /// </summary>
    private List<int> mListNotification = new List<int>() { WndMsgID.WND_MSG_O_HERO };
    /// <summary>
    /// The new modifier hides BaseWnd's static NAME, so CloseWnd(NAME) in this class closes the
    /// window under this key.
    /// </summary>
    public static new string NAME = "AllHeroWnd";

    #region 重构
    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        mAllHero = WndRootGameobject.GetComponent<UI_AllHeroWnd>();
        HeroProxy proxy = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        proxy.RefreshHeroList();
        // Without a UI_AllHeroWnd on the root, the window is hidden and no close listeners are
        // attached.
        if (mAllHero != null)
        {
            if (transData != null)
            {
                // transData is turned into a string and parsed as an int; a boxed 3 gives
                // SetAllHeroData(3), and a non-numeric value makes int.Parse throw.
                mAllHero.SetAllHeroData(int.Parse(transData.ToString()));
            }
            else
            {
                mAllHero.SetAllHeroData(0);
            }
            this.AddEventListener();
        }
        else
        {
            WndRootGameobject.SetActive(false);
        }
    }

    public override void HandleNotification(CALNEREN.Interfaces.INotification notification)
    {
        base.HandleNotification(notification);
        switch (notification.ID)
        {
            case WndMsgID.WND_MSG_O_HERO:
                {
                    // The body must be a boxed uint; any other boxed type makes this unboxing cast
                    // throw.
                    uint num = (uint)notification.Body;
                    Game.GetUIManager().OpenWnd(HeroRecruitWnd.NAME, true, false, (int)num);
                    if (WndRootGameobject != null)
                    {
                        WndRootGameobject.SetActive(true);
                        if (mAllHero != null)
                        {
                            mAllHero.RefreshAllHeroData();
                        }
                    }
                    break;
                }
        }
    }

    public override void OnRefresh()
    {
        base.OnRefresh();
        HeroProxy proxy = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        proxy.RefreshHeroList();
        //此处当打开其他界面刷新时，会因为懒加载等问题出错，故特判。
        if (WndRootGameobject != null)
        {
            WndRootGameobject.SetActive(true);
            // Refresh runs only in MainScene; in other scenes the root is still activated, but its
            // contents are left as they were.
            if (mAllHero != null && Game.GetScenesManager().CurrentScene.SceneName == MainScene.NAME)
            {
                mAllHero.Refresh();
            }
        }
    }
    protected override void OnClose()
    {
        base.OnClose();
    }
    #endregion


    #region 自定义方法
    private void AddEventListener()
    {
        UIEventListener.Get(mAllHero.close).onClick = OnCloseHero;
        // The pushed callback is popped again in OnCloseHero, so each open and close pair leaves
        // the key-press callback stack as it was.
        Game.Instance().PushKeyPressedCallBack(delegate { OnCloseHero(null); });
    }

    private void OnCloseHero(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(700007, 0f);
        Game.GetUIManager().CloseWnd(NAME);
        GuideProxy proxy = Facade.RetrieveProxy("GuideProxy") as GuideProxy;
        if(proxy.topForceGuideStep != null)
        {
            // The guide is advanced only when the top forced step has this exact ID, and only
            // after CloseWnd has been called.
            if(proxy.topForceGuideStep.guideID == 101110)
            {
                Facade.SendNotification(WndMsgID.WND_MSG_GUIDE_NEXT);
            }
        }
        // Popped last, undoing the push made in AddEventListener when the window opened.
        Game.Instance().PopKeyPressedCallBack();
    }

    #endregion
}
