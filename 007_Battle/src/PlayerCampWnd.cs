/*
 * Connects the camp selection screen to its reply notifications. A new-camp reply sends the
 * component on to the camp main screen, and the WNDMAIN camp data notice makes it reload its data.
 * The request ID NQ_NewCampReq is listed but has no case. The component is looked up on the window
 * root in OnOpen.
 */
using CALNEREN.Core;
using CALNEREN.Interfaces;
using System.Collections.Generic;

using SanGuo.Protocol;

public class PlayerCampWnd : BaseWnd
{
    public static string NAME = "PlayerCampWnd";
    public bool mLogSign;

    /// <summary>
    /// Static and public, so one value, starting at 0, is shared by all instances.
    /// </summary>
    public static int mVIPType = 0;

    //MonoBehaviour的类
    HRSceneCampWndComponent mMainSceneWndComp;

    //通知的序列
    private List<int> mListNotification = new List<int>()
    {
        NotificationDefine.NQ_NewCampReq,
        NotificationDefine.NA_RetunNewCamp,
        NotificationDefine.NA_Camp_Data_WNDMAIN,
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
            case NotificationDefine.NA_RetunNewCamp:
                mMainSceneWndComp.GotoCampMain();
                break;

            case NotificationDefine.NA_Camp_Data_WNDMAIN:
                mMainSceneWndComp.InitData();
                break;

        }
    }

    /// <summary>
    /// 加载预设文件完成DoSomething
    /// </summary>
    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        mMainSceneWndComp = WndRootGameobject.GetComponent<HRSceneCampWndComponent>();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    void AddEventListener()
    {

    }
}
