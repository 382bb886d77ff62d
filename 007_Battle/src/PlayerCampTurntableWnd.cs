/*
 * Drives the camp turntable screen from activity, rank and gold notifications. The info reply
 * initialises the turntable, the start and rank replies call InitDatas and InitDatass with fixed
 * arguments, the award reply calls ReprictTurntable, and gold gains refresh the gold display. The
 * component is fetched by type from the window root in OnOpen and stored in
 * mTurntableSceneWndComp, which every case calls through.
 */
using CALNEREN.Core;
using CALNEREN.Interfaces;
using System.Collections.Generic;

using SanGuo.Protocol;

public class PlayerCampTurntableWnd : BaseWnd
{
    public static string NAME = "PlayerCampTurntableWnd";
    public bool mLogSign;

    //MonoBehaviour的类
    HRSceneCampTurntableWndComponent mTurntableSceneWndComp;

    //通知的序列
    private List<int> mListNotification = new List<int>()
    {
        NotificationDefine.NQ_ActivitysingInfo,
        NotificationDefine.NQ_ActivitysingStart,

        NotificationDefine.NA_RetunActivitysingInfo,
        NotificationDefine.NA_RetunActivitysingStart,
        NotificationDefine.NA_RetunActivitysingAward,
        NotificationDefine.NA_RetunActRank,

        NotificationDefine.NA_RoleGoldsAdd,
    };

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    /// <summary>
    /// NQ_ActivitysingInfo and NQ_ActivitysingStart are subscribed with no case.
    /// </summary>
    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);
        switch (notification.ID)
        {
            case NotificationDefine.NA_RetunActivitysingInfo:
                mTurntableSceneWndComp.InitTurTurntable();
                break;
            case NotificationDefine.NA_RetunActivitysingStart:
                // Start replies pass 1 to InitDatas, while rank replies pass 2 to InitDatass;
                // these are two different methods.
                mTurntableSceneWndComp.InitDatas(1);
                break;
            case NotificationDefine.NA_RetunActivitysingAward:
                mTurntableSceneWndComp.ReprictTurntable();
                break;
            case NotificationDefine.NA_RetunActRank:
                mTurntableSceneWndComp.InitDatass(2);
                break;

            case NotificationDefine.NA_RoleGoldsAdd:
                // The camp main window also lists NA_RoleGoldsAdd and answers it with its own
                // RefreshGolds call.
                mTurntableSceneWndComp.RefreshGolds();
                break;

        }
    }

    /// <summary>
    /// 加载预设文件完成DoSomething
    /// </summary>
    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        mTurntableSceneWndComp = WndRootGameobject.GetComponent<HRSceneCampTurntableWndComponent>();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    void AddEventListener()
    {

    }
}
