/*
 * Window mediator for the magical box screen, driven by both a scene component and
 * HeroRecruitProxy notifications. ShowCampThrough stores the scene component and shows the main
 * view once. OnOpen fetches the window component and repeats that call when the scene component
 * arrived first, so either order works. Info, open and use replies are then routed to ShowMainWnd,
 * ShowResult and RefreshUse.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.Protocol ;
using SanGuo.DB;

public class MagicalBoxWnd : BaseWnd
{
    private MagicalBoxSceneComp mMagicalBoxSceneComp;
    private bool haveShowMain = false;

    public MagicalBoxWndComponent mMagicalBoxWndComp;

    public static new string NAME = "MagicalBoxWnd";
    
    private List<int> mListNotification = new List<int>()
    {
        NotifyID.MAGICAL_BOX_INFO_BACK,
        NotifyID.MAGICAL_BOX_OPEN_BACK,
        NotifyID.MAGICAL_BOX_USE_SHOW_BACK
    };
    
    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }
    
    public void ShowCampThrough(MagicalBoxSceneComp campThroughSceneComp)
    {
        mMagicalBoxSceneComp = campThroughSceneComp;
        
        // Before OnOpen the window component is null, so an early call only stores the scene
        // component. haveShowMain keeps the main view from being built twice.
        if(mMagicalBoxWndComp != null && !haveShowMain)
        {
            mMagicalBoxWndComp.gameObject.SetActive(true);
            HeroRecruitProxy proxy= (Facade.RetrieveProxy(HeroRecruitProxy.NAME) as HeroRecruitProxy);
            // If the info has not arrived yet, the MAGICAL_BOX_INFO_BACK handler shows the main
            // view later.
            if(proxy.isMagicalBoxInfoBack)
            {
                mMagicalBoxWndComp.ShowMainWnd(proxy , mMagicalBoxSceneComp);
            }
            haveShowMain = true;
        }

    }
    public override void HandleNotification(INotification notification)
    {
        HeroRecruitProxy proxy= (Facade.RetrieveProxy(HeroRecruitProxy.NAME) as HeroRecruitProxy);
        if(WndRootGameobject != null)
        {
            if(notification.ID == NotifyID.MAGICAL_BOX_INFO_BACK)
            {
                // Needs the scene component too, so info that arrives before ShowCampThrough is
                // shown from there instead.
                if(proxy.magicalBoxInfo != null && mMagicalBoxSceneComp != null)
                {
                    mMagicalBoxWndComp.ShowMainWnd(proxy , mMagicalBoxSceneComp);
                }
            }
            if(notification.ID == NotifyID.MAGICAL_BOX_OPEN_BACK)
            {
                if(proxy.magicalBox != null)
                {
                    mMagicalBoxWndComp.ShowResult(proxy.magicalBox);
                }
            }
            if(notification.ID == NotifyID.MAGICAL_BOX_USE_SHOW_BACK)
            {
                if(proxy.magicalBox != null)
                {
                    // Runs only when the proxy holds box data, and passes false to RefreshUse.
                    mMagicalBoxWndComp.RefreshUse(false);
                }
            }
        }
    }
    
    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        mMagicalBoxWndComp = WndRootGameobject.GetComponent<MagicalBoxWndComponent>(); 
        if(mMagicalBoxSceneComp != null)
        {
            mMagicalBoxWndComp.gameObject.SetActive(true);
            ShowCampThrough(mMagicalBoxSceneComp);
        }
       // Starts this screen's background music on every open.
       Game.GetAudioManager().PlayBackgroundMusic(700024);
    }
    
    protected override void OnClose()
    {
        base.OnClose();
    }
}
