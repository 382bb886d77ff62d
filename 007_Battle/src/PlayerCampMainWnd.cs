/*
 * Connects the camp main screen to camp, activity and gold notifications. HandleNotification sends
 * each handled ID to one component call: camp data and the main-info acknowledgment rebuild the
 * screen, login info and gold gains refresh the gold display, the count response updates a button,
 * and the activity info reply opens the turntable window. Every case checks the component for null
 * first, so a notification that arrives while it is unassigned reaches only the base handler.
 */
using CALNEREN.Core;
using CALNEREN.Interfaces;
using System.Collections.Generic;

using SanGuo.Protocol;

public class PlayerCampMainWnd : BaseWnd
{
    public static string NAME = "PlayerCampMainWnd";
    public bool mLogSign;

    public static int mVIPType = 0;

    //MonoBehaviour的类
    HRSceneCampMainWndComponent mMainSceneWndComp;

    //通知的序列
    private List<int> mListNotification = new List<int>()
    {
        NotificationDefine.NQ_ActInfoGetAndReturn,
        NotificationDefine.NQ_ActRank,
        NotificationDefine.NA_RetunActivitysingInfo,
        NotificationDefine.NC_Unitl_Count_Response,
        NotificationDefine.NA_Camp_LoginInfo,
        NotificationDefine.NA_ACK_CampMainInfo,
        NotificationDefine.NA_Camp_Data,
        NotificationDefine.NA_RoleGoldsAdd,
    };

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);
        switch (notification.ID)
        {
            case NotificationDefine.NC_Unitl_Count_Response:
                if (mMainSceneWndComp != null)
                {
                    // Passes the fixed arguments 1 and false on every count response.
                    mMainSceneWndComp.OpenBtn1(1, false);
                }
                break;

            case NotificationDefine.NA_Camp_LoginInfo:
                if (mMainSceneWndComp != null)
                {
                    mMainSceneWndComp.RefreshGolds();
                }
                break;

            case NotificationDefine.NA_ACK_CampMainInfo:
                if (mMainSceneWndComp != null)
                {
                    // Shares InitData with NA_Camp_Data, so both IDs rebuild the screen the same
                    // way.
                    mMainSceneWndComp.InitData();
                }
                break;
            case NotificationDefine.NA_Camp_Data:
                if (mMainSceneWndComp != null)
                {
                    mMainSceneWndComp.InitData();
                }
                break;
            case NotificationDefine.NA_RoleGoldsAdd:
                if (mMainSceneWndComp != null)
                {
                    mMainSceneWndComp.RefreshGolds();
                }
                break;

            case NotificationDefine.NA_RetunActivitysingInfo:
                if (mMainSceneWndComp != null)
                {
                    mMainSceneWndComp.OpenWndPlayerCampTurntableWnd();
                }
                break;

        }
    }



    /// <summary>
    /// 加载预设文件完成DoSomething
    /// </summary>
    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        // Until this assignment runs, the null guards above make each handled case do nothing.
        mMainSceneWndComp = WndRootGameobject.GetComponent<HRSceneCampMainWndComponent>();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    void AddEventListener()
    {

    }
}
