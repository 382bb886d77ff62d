/*
 * Drives the hero recruit window as a mediator. It subscribes to recruit, limited-time recruit and
 * player-info notifications, and on each one reads the latest results from HeroRecruitProxy and
 * passes them to the window component, its 3D camera or the limited recruit panel. OnOpen resolves
 * those three objects from the window root and hides the main scene window. HandleNotification
 * resolves any that are still missing before it branches on the notification ID, so a notification
 * that arrives later still reaches them.
 */
using UnityEngine;
using CALNEREN.Interfaces;

public class HeroRecruitWnd : BaseWnd
{
    private HeroRecruitProxy proxy;
    public HeroRecruitWndComponent heroRecruitWndComp;
    private HeroRecruitCamera heroRecruitCamera;
    private LimitRecruitWndComponent limitRcruitComp;
    /// <summary>
    /// Returned by ListNotificationInterests as this window's subscriptions, so a new ID handled
    /// below needs to be added here as well.
    /// </summary>
    private System.Collections.Generic.List<int> mListNotification = new System.Collections.Generic.List<int>()
    {
        ArtNotificationType.RecruitHeroByItemResult,
        ArtNotificationType.RecruitHeroByJadeResult,
        ArtNotificationType.QueryRecruitTypeResult,
        ArtNotificationType.QueryActiveRecruitTypeResult,
        ArtNotificationType.QueryActiveBoxResult,
        ArtNotificationType.RecruitActiveResult,
        ArtNotificationType.PlayerInfoResult
    };

    public static string NAME = "HeroRecruitWnd";

    /// <summary>
    /// 收听notification
    /// </summary>
    /// <returns></returns>
    public override System.Collections.Generic.IList<int> ListNotificationInterests()
    {
      
        return mListNotification;
    }

    /// <summary>
    /// 处理联动，rpc的回调等
    /// </summary>
    /// <param name="notification"></param>
    public override void HandleNotification(INotification notification)
    {
        // The component is fetched again on every notification, while the camera and the limited
        // panel are fetched only while they are still null.
        heroRecruitWndComp = WndRootGameobject.GetComponent<HeroRecruitWndComponent>();
        if (heroRecruitWndComp != null && heroRecruitCamera == null)
        {
            heroRecruitCamera = heroRecruitWndComp.threeDCamara.GetComponent<HeroRecruitCamera>();
            heroRecruitCamera.herocomp = WndRootGameobject.GetComponent<HeroRecruitWndComponent>();
        }
        if (limitRcruitComp == null && heroRecruitWndComp != null && heroRecruitWndComp.limitRecruitWnd != null)
        {
            limitRcruitComp = heroRecruitWndComp.limitRecruitWnd.GetComponentInParent<LimitRecruitWndComponent>();
        }

        // The proxy is looked up on each call, so every branch reads the results most recently
        // stored there.
        proxy =Facade.RetrieveProxy(HeroRecruitProxy.NAME) as HeroRecruitProxy;
        //处理广播的notification

        if (notification.ID == ArtNotificationType.RecruitHeroByItemResult)
        {
            // Only batches of exactly 1 or 10 heroes are shown; any other nonzero count falls
            // through the switch with no effect.
            if (proxy.heroRec.Count != 0)
            {
                switch (proxy.heroRec.Count)
                {
                    // A single result shows one model from the first entry's tid, while the
                    // ten-hero case plays the door effect and hands the whole list to the
                    // component's model window.
                    case 1:
                       heroRecruitCamera.HandleCityPos(1);
                       
                       //资源加载，特效请求，模型请求
                        heroRecruitCamera. ShowHeroModel(proxy.heroRec[0].tid,2);
                        break;
                    case 10:
                       heroRecruitCamera.HandleCityPos(2);

                       heroRecruitCamera.HandleDoorEffect(2, true);
                       heroRecruitWndComp.ShowHeroModleWnd(proxy.heroRec, false);
                        break;
                }

            } 
        }
        else if (notification.ID == ArtNotificationType.RecruitHeroByJadeResult)
        {
            // Same flow as the item result, with different camera and model arguments and true
            // passed to the model window.
            if (proxy.heroRec.Count != 0)
            {
                switch (proxy.heroRec.Count)
                {
                    case 1:
                        heroRecruitCamera.HandleCityPos(3);
                        heroRecruitCamera.ShowHeroModel(proxy.heroRec[0].tid, 3);
                        break;
                    case 10:
                        heroRecruitCamera.HandleCityPos(4);

                        heroRecruitCamera.HandleDoorEffect(3, true);
                        heroRecruitWndComp.ShowHeroModleWnd(proxy.heroRec, true);
                        break;
                }

            } 
        }
        else if(notification.ID == ArtNotificationType.QueryRecruitTypeResult)
        {
            //请求二级招募页面的刷新
           heroRecruitWndComp. ShowHeroRecruitWndInfo(proxy.heroRecInfo);

        }
        else if (notification.ID == ArtNotificationType.QueryActiveRecruitTypeResult)
        {
            //显示限时二级界面，并根据返回的信息刷新界面
            heroRecruitWndComp.limitRecruitWnd.SetActive(true);
            // The panel is activated even when its component was not found; Init runs only if it
            // was.
            if (limitRcruitComp != null)
            {
                limitRcruitComp.Init(proxy.activeRecInfo);
            }
        }
        else if (notification.ID == ArtNotificationType.QueryActiveBoxResult)
        {
            if (limitRcruitComp != null)
            {
                limitRcruitComp.ShowBoxAward();
            }
        }
        else if(notification.ID== ArtNotificationType.RecruitActiveResult)
        {
            // An active recruit result is passed on only when it is non-empty and the limited
            // panel component exists.
            if (proxy.activeRec.Count != 0)
            {
               
                if (limitRcruitComp != null)
                {
                    limitRcruitComp.ShowHeroModleWnd(proxy.activeRec, true);

                }

            } 
        }
        if (notification.ID == ArtNotificationType.PlayerInfoResult)
        {
            
            PlayerProxy pp = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            int dm = 0;
            // If the label text is not a number, dm stays 0. Example: the label reads 1200 and the
            // player now has 1500, so the values differ and RefreshDia runs; equal values skip the
            // refresh.
            int.TryParse(heroRecruitWndComp.diamondAll.text, out dm);//一级界面的钱数
            if (pp.playerBaseInfo.diamond!=dm)
            {
                heroRecruitWndComp.RefreshDia();
            }
            
          
               
            
        }

    }
    /// <summary>
    /// The component, camera and limited panel are resolved first, because the transData handling
    /// and later notifications use them.
    /// </summary>
    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);


        //主界面要关掉
        heroRecruitWndComp = WndRootGameobject.GetComponent<HeroRecruitWndComponent>();
        heroRecruitCamera = heroRecruitWndComp.threeDCamara.GetComponent<HeroRecruitCamera>();
        heroRecruitCamera.herocomp = WndRootGameobject.GetComponent<HeroRecruitWndComponent>();
        if (heroRecruitWndComp != null && heroRecruitWndComp.limitRecruitWnd != null)
        {
            limitRcruitComp = heroRecruitWndComp.limitRecruitWnd.GetComponentInParent<LimitRecruitWndComponent>();
        }
        // When transData is given it must be a boxed int, since any other type throws on unboxing.
        // Zero opens no sub-page, and a nonzero value is passed to ShowPurpleWnd.
        if (transData!= null)
        {
            int index = (int)transData;

            if (index != 0)
            {
                WndRootGameobject.GetComponent<HeroRecruitWndComponent>();
                if (heroRecruitWndComp != null)
                {
                    heroRecruitWndComp.ShowPurpleWnd(index);


                }


            }
        }
       
        // The main scene window is hidden only if it exists and is active in the hierarchy.
        MainSceneWnd mainSceneWnd = Facade.RetrieveMediator(MainSceneWnd.NAME) as MainSceneWnd;
        if(mainSceneWnd!=null && mainSceneWnd.WndRootGameobject.activeInHierarchy)
        {
            mainSceneWnd.WndRootGameobject.SetActive(false);
        }

    }
    protected override void OnClose()
    {
        base.OnClose();
    }
}
