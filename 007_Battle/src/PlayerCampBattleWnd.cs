/*
 * Routes camp-battle replies to the camp-battle screen component. Most handled IDs map to a single
 * component call: activity and role ranking data, camp info, role info, entering battle on the
 * role-info response, and the fight record. The component reference is taken from the window root
 * in OnOpen, and the static mVIPType is shared by all instances.
 */
using CALNEREN.Core;
using CALNEREN.Interfaces;
using System.Collections.Generic;

using SanGuo.Protocol;

public class PlayerCampBattleWnd : BaseWnd
{
    public static string NAME = "PlayerCampBattleWnd";
    public bool mLogSign;

    /// <summary>
    /// Static, so one value, starting at 0, is shared across every instance of this window.
    /// </summary>
    public static int mVIPType = 0;

    //MonoBehaviour的类
    HRSceneCampBattleWndComponent mMainSceneWndComp;

    //通知的序列
    private List<int> mListNotification = new List<int>()
    {
        NotificationDefine.NQ_ActInfoGetAndReturn,
        NotificationDefine.NA_RetunActInfoGetAndReturn,
        NotificationDefine.NA_RetunActRank,
        NotificationDefine.NC_ActRankList,
        NotificationDefine.NA_CampBatleInfo,
        NotificationDefine.NA_CampBatleRoleInfo,
        NotificationDefine.NA_CampBatleRoleInfo_Response,
        NotificationDefine.NA_CampBatleFightRecord,
    };

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    /// <summary>
    /// Only the IDs in mListNotification are routed here, so the record push (CampProxy re-sends it
    /// as NA_CampBatleFightRecord) and NA_ACK_CampMainInfo cases never run; NQ_ActInfoGetAndReturn
    /// and NC_ActRankList fall through to nothing.
    /// </summary>
    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);
        // Each case makes one component call and breaks; the same InitFightRecord call serves both
        // fight-record IDs.
        switch (notification.ID)
        {
            case NotificationDefine.NA_RetunActInfoGetAndReturn:
                mMainSceneWndComp.InitActRankData();
                break;
            case NotificationDefine.NA_RetunActRank:
                mMainSceneWndComp.InitRoleRankData();
                break;

            case NotificationDefine.NA_CampBatleInfo:
                mMainSceneWndComp.InitData();
                break;
            case NotificationDefine.NA_CampBatleRoleInfo:
                mMainSceneWndComp.InitRoleData();
                break;
            case NotificationDefine.NA_CampBatleRoleInfo_Response:
                // The role-info response moves the screen into battle, while the plain role-info
                // notice above only refreshes role data.
                mMainSceneWndComp.IntoBattle();
                break;
            case NotificationDefine.NA_CampBatleFightRecord:
                mMainSceneWndComp.InitFightRecord();
                break;
            case NotificationDefine.NA_CampBatleFightRecord_Response:
                mMainSceneWndComp.InitFightRecord();
                break;

            case NotificationDefine.NA_ACK_CampMainInfo:
                mMainSceneWndComp.Closedd();
                break;

        }
    }



    /// <summary>
    /// 加载预设文件完成DoSomething
    /// </summary>
    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        // Stored once per open; every HandleNotification case calls through this reference.
        mMainSceneWndComp = WndRootGameobject.GetComponent<HRSceneCampBattleWndComponent>();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    void AddEventListener()
    {

    }
}
