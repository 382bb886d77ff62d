/*
 * Camp resource window controller. It lists the server messages it handles and forwards each one
 * to the HRSceneCampResWndComponent that OnOpen finds on the window root. One message carries a
 * list of ushort entries, and an entry equal to 3 clears the proxy's zone, shows a tip and closes
 * the window. Closing resets CampResProxy and starts a loading fade. Only when the fade ends does
 * FadeInSceneLoadingEnd close the window, return to the main scene and open the camp window that
 * fits the player.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using SanGuo.Protocol;

public class CampResWnd : BaseWnd
{
    public static string NAME = "CampResWnd";
	
	public HRSceneCampResWndComponent mCampResWndCmp;

    public static int mIsInBattle = 0;

    /// <summary>
    /// Two entries here are raw numbers rather than SGProtocolID constants, and HandleNotification
    /// matches them by the same numbers.
    /// </summary>
    private List<int> mListNotification = new List<int>()
    {
        SGProtocolID.SC_CAMP_MINE_INFO,
        SGProtocolID.SC_CAMP_UNLOCK_MINE,
        SGProtocolID.SC_CAMP_MINE_REWARD,
        SGProtocolID.SC_CAMP_CHANGE_TYPE,
        SGProtocolID.SC_CAMP_SPEED_MINE,
        25118,
        SGProtocolID.SC_CAMP_MINE_DEF_RECORD,
        SGProtocolID.SC_CAMP_MATCH_MINE,
        SGProtocolID.SC_WARN_CAMP_MATCH_MINE_ERROR,
        SGProtocolID.SC_CAMP_BATTLE_STATIONED,
        SGProtocolID.SC_PLAY_CAMP_MINE_ERROR,
        50303
    };

	protected override void OnOpen(object transData)
	{
		base.OnOpen(transData);
		mCampResWndCmp = WndRootGameobject.GetComponent<HRSceneCampResWndComponent>();
	}

    private void close(GameObject go)
    {
        CampResProxy campResProxy = (CampResProxy)Facade.RetrieveProxy(CampResProxy.NAME);
        if (campResProxy != null)
        {
            campResProxy.Reset();
        }

		// Closing is deferred: the window itself is closed only inside the fade callback.
		Facade.SendNotification(NotificationList.SCENE_LOADING_FADE_IN, new TopLoadingWnd.SceneLoadingFadeInEnd(FadeInSceneLoadingEnd));
    }

    private void FadeInSceneLoadingEnd()
    {
        // This window is closed before the scene change, and the main scene window then opens on
        // the top layer.
        Game.GetUIManager().CloseWnd(NAME);
        Game.GetScenesManager().ChangeScene(MainScene.NAME);
        Game.GetUIManager().OpenWnd(MainSceneWnd.NAME, false, false, null, EUILayer.MaxLayer);
        CampProxy campProxy = (CampProxy)Facade.RetrieveProxy(CampProxy.NAME);
        if(campProxy != null)
        {
            campProxy.SendGetCampDatas();
        }

        PlayerProxy playerProxy = (PlayerProxy)Facade.RetrieveProxy(PlayerProxy.NAME);
        PlayerBaseInfo playerInfo = playerProxy.playerBaseInfo;
        // campID 0 opens PlayerCampWnd with mBianType cleared; any other camp opens
        // PlayerCampMainWnd.
        if (playerInfo.campID == 0)
        {
            campProxy.mBianType = false;
            Game.GetUIManager().OpenWnd(PlayerCampWnd.NAME, true, false, null, EUILayer.MaxLayer);
        }
        else
        {
            Game.GetUIManager().OpenWnd(PlayerCampMainWnd.NAME, true, true, null, EUILayer.MaxLayer);
        }
    }

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);
        if (notification.ID == SGProtocolID.SC_CAMP_MINE_INFO)
        {
			// mCampResWndCmp stays null until OnOpen runs, and also if the root lacks the
			// component, so every branch checks it.
			if(mCampResWndCmp != null)
			{
				mCampResWndCmp.RetrunAckMineInfo();
			}
        }
        else if (notification.ID == SGProtocolID.SC_CAMP_UNLOCK_MINE)
        {
            if (mCampResWndCmp != null)
            {
                mCampResWndCmp.RetrunAckUnlockMine();
            }
        }
        else if (notification.ID == SGProtocolID.SC_CAMP_MINE_REWARD)
        {
            if (mCampResWndCmp != null)
            {
                mCampResWndCmp.RetrunAckMineReward();
            }
        }
        else if (notification.ID == SGProtocolID.SC_CAMP_CHANGE_TYPE)
        {
            if (mCampResWndCmp != null)
            {
                mCampResWndCmp.RetrunAckChangeType();
            }
        }
        else if (notification.ID == SGProtocolID.SC_CAMP_SPEED_MINE)
        {
            if (mCampResWndCmp != null)
            {
                mCampResWndCmp.RetrunAckSpeedMine();
            }
        }
        else if (notification.ID == 25118)//RSG_INFO
        {
            if (mCampResWndCmp != null)
            {
                mCampResWndCmp.RefreshGolds();
            }
        }
        else if (notification.ID == SGProtocolID.SC_CAMP_MINE_DEF_RECORD)
        {
            if (mCampResWndCmp != null)
            {
                mCampResWndCmp.RetrunAckMineDefRecord();
            }
        }
        else if (notification.ID == SGProtocolID.SC_CAMP_MATCH_MINE)
        {
            if (mCampResWndCmp != null)
            {
                // A match reply refreshes the component twice, in this order.
                mCampResWndCmp.RetrunAckMatchMine();
                mCampResWndCmp.RetrunAckMatchMineRe20();
            }
        }
        else if (notification.ID == SGProtocolID.SC_WARN_CAMP_MATCH_MINE_ERROR)
        {
            if (mCampResWndCmp != null)
            {
                mCampResWndCmp.RetrunAckMatchMineError();
            }
        }
        else if (notification.ID == SGProtocolID.SC_CAMP_BATTLE_STATIONED)
        {
            if (mCampResWndCmp != null)
            {
                mCampResWndCmp.UpdataStationedLabel();
            }
        }
        else if (notification.ID == SGProtocolID.SC_PLAY_CAMP_MINE_ERROR)
        {
            if (mCampResWndCmp != null)
            {
                mCampResWndCmp.RetrunAckGround();
            }
        }
        else if (notification.ID == 50303)
        {
            // The body must be a List<ushort>, or this cast throws.
            List<ushort> battleEntityList = (List<ushort>)notification.Body; ;
            for (int i = 0; i < battleEntityList.Count; i++)
            {
                //3.13矿
                if (battleEntityList[i] == 3)
                {
                    CampResProxy campResProxy = (CampResProxy)Facade.RetrieveProxy(CampResProxy.NAME);
                    if (campResProxy != null)
                    {
                        // zoneId is set to 0 before close, which then also calls Reset on the same
                        // proxy.
                        campResProxy.PropCampMineJoin.zoneId = 0;
                    }
                    Facade.SendNotification(NotificationList.SHOW_FLOAT_TIP, Game.GetLanguageByKey("LingKai1015038"));
                    close(null);
                    // Only the first entry equal to 3 is acted on; break ensures close runs once.
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Forwards to the component, and does nothing before OnOpen has set it.
    /// </summary>
    public void ShowNewHandSign(int type)
    {
        if (mCampResWndCmp != null)
        {
            mCampResWndCmp.ShowNewHandSign(type);
        }
    }
}
