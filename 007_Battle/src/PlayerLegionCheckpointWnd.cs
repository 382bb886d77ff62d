/*
 * Mediator for the guild dungeon window: it subscribes to four notifications and forwards each one
 * to the matching reply method on HRSceneLegionCheckpointWndComponent. It finds that component on
 * the window root when the window opens.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;
using SanGuo.Protocol;

public class PlayerLegionCheckpointWnd : BaseWnd
{
    public static string NAME = "PlayerLegionCheckpointWnd";

    public bool mLogSign = false;

    HRSceneLegionCheckpointWndComponent mMainSceneWndComp;

    /// <summary>
    /// HandleNotification only reacts to these four IDs; a new reply type needs an entry here and a
    /// branch below.
    /// </summary>
    private List<int> mListNotification = new List<int>()
    {
        NotifyConsts.NBOSS_WND_BASE_INFO,
        NotifyConsts.NBOSS_WND_OPEN_PVEBOSS,
        NotifyConsts.NBOSS_WND_SAVE_SPOTSTARS,
        NotifyConsts.NGT_LEAGUE_LEADER_RESETPVEBOSS
    };
    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }
    public override void HandleNotification(INotification notification)
    {
        // The base handler runs first; mMainSceneWndComp is set in OnOpen, so these calls depend
        // on the window having been opened.
        base.HandleNotification(notification);
        if (notification.ID == NotifyConsts.NBOSS_WND_BASE_INFO)
        {
            mMainSceneWndComp.RetrunAckPvebossBaseInfo();
        }
        else if (notification.ID == NotifyConsts.NBOSS_WND_OPEN_PVEBOSS)
        {
            mMainSceneWndComp.RetrunAckOpenPveboss();
        }
        else if (notification.ID == NotifyConsts.NBOSS_WND_SAVE_SPOTSTARS)
        {
            mMainSceneWndComp.RetrunAckSaveSpotStars();
        }
        else if (notification.ID == NotifyConsts.NGT_LEAGUE_LEADER_RESETPVEBOSS)
        {
            mMainSceneWndComp.RetrunNtyLeagueLeaderResetPVEBOSS();
        }
    }

    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        // The component must sit on the root object itself, since GetComponent returns null
        // otherwise.
        mMainSceneWndComp = WndRootGameobject.GetComponent<HRSceneLegionCheckpointWndComponent>();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    void AddEventListener()
    {
    }
}
