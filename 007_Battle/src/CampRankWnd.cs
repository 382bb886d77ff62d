/*
 * Controls the ranking window. OnOpen takes actID from the open data, starts on the player's own
 * camp, wires the close button and back key, and hides the window until the ranking responses
 * arrive. Each response sets a flag and calls WndOpenJudge, which shows the window and fills
 * CampRankWndComp once the needed flags are set. actID and campID are static, so CampRankWndComp
 * can switch the viewed camp and clear the flags before it re-requests data.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using SanGuo.Protocol;

public class CampRankWnd : BaseWnd
{
    public static string NAME = "CampRankWnd";

    private CampRankWndComp mCampRankWndComp;
    public bool mCampRankBack = false;
    public bool mRoleRankBack = false;
    public bool mSelfRankBack = false;
    /// <summary>
    /// Shared with CampRankWndComp. campID is the camp currently viewed, which may differ from the
    /// player's own camp.
    /// </summary>
    public static int actID;
    public static int campID;

    private List<int> mListNotification = new List<int>()
    {
        SGProtocolID.SC_ACTGET_SELF_CAMPSCORE,
        SGProtocolID.SC_ACTGET_CAMPS_SCORES,
        SGProtocolID.SC_ACTGET_ROLES_SCORES,
        SGProtocolID.SC_CAMPACT_END
    };

    protected override void OnOpen(object transData)
    {
       base.OnOpen(transData);
      
       // transData must be a boxed int, or this cast throws.
       actID = (int)transData;

       mCampRankWndComp = WndRootGameobject.GetComponent<CampRankWndComp>();
       PlayerProxy playerProxy = (PlayerProxy)Facade.RetrieveProxy(PlayerProxy.NAME);
        campID = playerProxy.playerBaseInfo.campID;

       if (mCampRankWndComp != null)
       {
            UIEventListener.Get(mCampRankWndComp.m_close).onClick = close;
            // The pushed callback is popped in close, which keeps the key callback stack balanced.
            Game.Instance().PushKeyPressedCallBack(()=>{
                close(null);
            });
       }

        // The root stays hidden until WndOpenJudge finds that all the needed data has arrived.
        if (mCampRankBack && mRoleRankBack&&mSelfRankBack)
        {
        }
        else
        {
            WndRootGameobject.SetActive(false);
        }

        // For actID 4, CampMoveCamera is switched off so drags on this window don't rotate the
        // scene. close switches it back on.
        if (actID == 4)
        {
            GameObject camObj = GameObject.Find("Main Camera");
            if (camObj != null)
            {
                if (camObj.GetComponent<CampMoveCamera>() != null)
                {
                    camObj.GetComponent<CampMoveCamera>().enabled = false;
                }
            }
        }
    }

    public override void HandleNotification(INotification notification)
    {
        CampProxy campProxy = Facade.RetrieveProxy(CampProxy.NAME) as CampProxy;
        PlayerProxy playerProxy = (PlayerProxy)Facade.RetrieveProxy(PlayerProxy.NAME);
        if (notification.ID == SGProtocolID.SC_ACTGET_SELF_CAMPSCORE)
        {
            mSelfRankBack = true;
            WndOpenJudge(campProxy,playerProxy);
        }
        else if (notification.ID == SGProtocolID.SC_ACTGET_CAMPS_SCORES)
        {
            mCampRankBack = true;
            WndOpenJudge(campProxy, playerProxy);
		}
        else if (notification.ID == SGProtocolID.SC_ACTGET_ROLES_SCORES)
        {
            mRoleRankBack = true;
            WndOpenJudge(campProxy, playerProxy);
		}
        else if (notification.ID == SGProtocolID.SC_CAMPACT_END)
        {
            // When the activity ends, the window closes at once.
            close(null);
		}

    }

    private void WndOpenJudge(CampProxy proxy,PlayerProxy playerproxy)
    {
        if (mCampRankWndComp != null)
        {
            
            // Another camp's view waits only for the camp and role rankings. The player's own camp
            // also waits for the self rank, which CampRankWndComp shows in its own row.
            if (campID != playerproxy.playerBaseInfo.campID)
            {
                if (mCampRankBack && mRoleRankBack)
                {
                    WndRootGameobject.SetActive(true);
                    mCampRankWndComp.ShowRank(actID, proxy.mRoleRankDataList(actID, campID), proxy.mActRankDataList(actID, campID), campID);
                }
            }
            else
            {
                if (mCampRankBack && mRoleRankBack && mSelfRankBack)
                {
                    WndRootGameobject.SetActive(true);
                    mCampRankWndComp.ShowRank(actID, proxy.mRoleRankDataList(actID, campID), proxy.mActRankDataList(actID, campID), campID);
                }
            }
        }
    }

    private void close(GameObject go)
    {
        Game.Instance().PopKeyPressedCallBack();
        Game.GetAudioManager().PlayUIAudio(700007);
        CampGrainProxy grainProxy = (CampGrainProxy)CALNEREN.Patterns.Facade.Instance.RetrieveProxy(CampGrainProxy.NAME);
        Game.GetUIManager().CloseWnd(NAME);
        Resources.UnloadUnusedAssets();
        if (actID == 4)
        {
            GameObject camObj = GameObject.Find("Main Camera");
            if (camObj != null)
            {
                if (camObj.GetComponent<CampMoveCamera>() != null)
                {
                    camObj.GetComponent<CampMoveCamera>().enabled = true;
                }
            }
        }

    }

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }
	
}
