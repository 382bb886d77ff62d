/*
 * Links the black-list screen's UI component to notifications. It subscribes to three black-list
 * IDs, and when the returned-list reply or the add reply arrives, HandleNotification has the
 * component rebuild its view through InitData. The component is fetched from the window root in
 * OnOpen, and both handled cases call through the reference stored there.
 */
using CALNEREN.Core;
using CALNEREN.Interfaces;
using System.Collections.Generic;
using SanGuo.Protocol;

public class PlayerBlackListWnd : BaseWnd
{
    public static string NAME = "PlayerBlackListWnd";
    public bool mLogSign;

    //MonoBehaviour的类
    HRSceneBlackListWndComponent mMainSceneWndComp;

    //通知的序列
    private List<int> mListNotification = new List<int>()
    {
        NotificationDefine.NQ_BlackListReq,
        NotificationDefine.NA_RetunBlackListReq,
        NotificationDefine.NA_RetunBlackListAdd
    };

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }
    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);
        // NQ_BlackListReq is subscribed but has no case here, so for that ID only the base handler
        // does anything.
        switch (notification.ID)
        {
            case NotificationDefine.NA_RetunBlackListReq:
                mMainSceneWndComp.InitData();
                break;
            case NotificationDefine.NA_RetunBlackListAdd:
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
        mMainSceneWndComp = WndRootGameobject.GetComponent<HRSceneBlackListWndComponent>();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    void AddEventListener()
    {

    }
}
