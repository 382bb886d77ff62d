/*
 * Window mediator for the player info screen. It subscribes to eight message ids and reacts to
 * each by refreshing the role info panel, rebuilding the recycling list, showing the push-settings
 * panel, the exp shop or the change-icon window. Almost every branch checks that
 * mPlayerInfoWndComp, set in OnOpen, is present, so messages that arrive before the window opens
 * are ignored. Player data is always read fresh from PlayerProxy rather than cached here.
 */
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SanGuo.DB;
using SanGuo.Protocol;

/// <summary>
/// 界面布局
/// </summary>
public class PlayerInfoWnd : BaseWnd
{
    public static new string NAME = "PlayerInfoWnd";
    public PlayerInfoWndComponent mPlayerInfoWndComp;
    List<int> mListNotification = new List<int>()
    {
        MessageID.PLAYER_GUILD_INFO_NOTI,
        MessageID.PLAYER_INFO_BACK,
        MessageID.PLAYER_UPDATE_RESOURCE,
        MessageID.BAG_RECYCLING_SHOW,
        MessageID.UPDATE_PUSH,
        MessageID.NOTI_PUSH_CHANGE,
        MessageID.TASK_10_FINISH,
        MessageID.PLAYER_CHANGEGEMSTONEVIEW
    };

    /// <summary>
    /// Each message id is tested in its own if, so one call can run more than one branch.
    /// </summary>
    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);

        if (notification.ID == MessageID.PLAYER_GUILD_INFO_NOTI && WndRootGameobject != null && mPlayerInfoWndComp != null)
        {
            GuildProxy guildProxy = Facade.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
            if (mPlayerInfoWndComp.roleInfocomp != null)
            {
                mPlayerInfoWndComp.roleInfocomp.ShowleagueName(guildProxy.lobbyGuildInfo);
            }
        }

        //玩家信息
        if (notification.ID == MessageID.PLAYER_INFO_BACK && mPlayerInfoWndComp != null)
        {
            PlayerProxy prototype = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            if (mPlayerInfoWndComp.roleInfocomp != null)
            {
                mPlayerInfoWndComp.roleInfocomp.ReFresh(prototype.playerBaseInfo);
            }
        }
        // A resource change refreshes both this window's role panel and the main scene's panel
        // with the same base info.
        if (notification.ID == MessageID.PLAYER_UPDATE_RESOURCE && mPlayerInfoWndComp != null)
        {
            PlayerProxy prototype = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            if (mPlayerInfoWndComp.roleInfocomp != null)
            {
                mPlayerInfoWndComp.roleInfocomp.ReFresh(prototype.playerBaseInfo);
            }
            MainSceneWnd mainSceneWnd = Facade.RetrieveMediator(MainSceneWnd.NAME) as MainSceneWnd;
            // The main scene window is assumed to be registered and to have a root object; only
            // the component lookup is null-checked.
            MainSceneWndComponent comp = mainSceneWnd.WndRootGameobject.GetComponent<MainSceneWndComponent>();
            if (comp != null)
            {
                comp.ReFresh(prototype.playerBaseInfo);
            }

        }
        //资源回收

        if (notification.ID == MessageID.BAG_RECYCLING_SHOW && mPlayerInfoWndComp != null)
        {
            // The recycling list is cleared and rebuilt from the player's current item list,
            // copying each tid and count as int, before the tip window opens.
            RecyclingProxy resourceProxy = Facade.RetrieveProxy(RecyclingProxy.NAME) as RecyclingProxy;
            resourceProxy.mRecyclingGoodsList.Clear();
            resourceProxy.mRecyclingGoodsTips = Game.GetLanguageByKey("CampWar00000010");
            PlayerProxy playerproxy = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            for (int i = 0; i < playerproxy.itemList.Count; i++)
            {
                HeroBaseInfo.RecycleItem itemInfo = new HeroBaseInfo.RecycleItem();
                itemInfo.tid = (int)playerproxy.itemList[i].tid;
                itemInfo.count = (int)playerproxy.itemList[i].count;
                resourceProxy.mRecyclingGoodsList.Add(itemInfo);
            }
            // The flag is set before opening the tip window, which is opened on the top UI layer.
            PlayerBagProxy.CampResSign = true;
            Game.GetUIManager().OpenWnd(PlayerBagTipWnd.NAME, true, false, null, EUILayer.MaxLayer);
        }
   		//改进设置界面
        if(notification.ID == MessageID.UPDATE_PUSH && mPlayerInfoWndComp != null){
            PlayerProxy prototype = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            if(mPlayerInfoWndComp.setWnd !=null){
                mPlayerInfoWndComp.setWnd.SetActive(true);
                mPlayerInfoWndComp.setWnd.GetComponent<AudioSetWndComponent>().ShowToggle(prototype.pushList);
                mPlayerInfoWndComp.oneBtnOver = true;
            }
            
        }
        if(notification.ID == MessageID.NOTI_PUSH_CHANGE && mPlayerInfoWndComp != null){
            PlayerProxy prototype = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        }
     

        

        if (notification.ID == MessageID.TASK_10_FINISH &&  mPlayerInfoWndComp != null)
        {
            SnowManProxy proxy = Facade.RetrieveProxy(SnowManProxy.NAME) as SnowManProxy;
            // The exp shop appears only when shop info exists and its current exp is above zero.
            if (mPlayerInfoWndComp != null && proxy.ExpShopInfo != null && proxy.ExpShopInfo.curExp > 0)
            {
                mPlayerInfoWndComp.ShowExpShop();
            }
        }
        if(notification.ID == MessageID.PLAYER_CHANGEGEMSTONEVIEW && mPlayerInfoWndComp!=null && mPlayerInfoWndComp.roleInfocomp!=null){
            mPlayerInfoWndComp.roleInfocomp.ShowChangeIconWnd();
        }
        
    }

    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        mPlayerInfoWndComp = WndRootGameobject.GetComponent<PlayerInfoWndComponent>();
        PlayerProxy prototype = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        if (prototype != null)
        {
            // The window is shown only when the proxy exists and reports updated info; otherwise
            // the root stays hidden.
            if (prototype.isInfoUpdate)
            {
                WndRootGameobject.SetActive(true);
                mPlayerInfoWndComp.ShowDefaultPlayerInfo(prototype.playerBaseInfo);
           
            }
            else
            {
                WndRootGameobject.SetActive(false);
            }
        }
        else
        {
            WndRootGameobject.SetActive(false);
        }

    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }


}
