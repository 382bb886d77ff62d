/*
 * Window mediator for the seven-day task screen that subscribes to four notification ids and
 * forwards them to SevenTaskWndComponent. On open it fills the component from the TaskProxy if the
 * seven-day data has already arrived; otherwise it hides the root until notification 52750 shows
 * it and runs Init. The other ids play the reward animation and refresh the red dot, reset the
 * task list, or play the bag animation.
 */
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Interfaces;

/// <summary>
/// /七日任务界面
/// </summary>
public class SevenTaskWnd : BaseWnd
{
    //七日任务组件控制类
    private SevenTaskWndComponent mTaskWndCmp;
    //通知列表
    private List<int> mListNotification = new List<int>()
    {
        52750,
        52740,
        52746,
        52752
    };
    //窗口的名字
    public static string NAME = "SevenTaskWnd";

    protected override void OnOpen( object transData ){
        base.OnOpen( transData );
        mTaskWndCmp = WndRootGameobject.GetComponent<SevenTaskWndComponent>();
        if( mTaskWndCmp != null ){
            TaskProxy taskProxy = Facade.RetrieveProxy("TaskProxy") as TaskProxy;
            if( taskProxy.isRecvSevenData ){
                mTaskWndCmp.Init( taskProxy );
            }else{
                NGUITools.SetActive(WndRootGameobject,false);
            }
        }
    }



    public override IList<int> ListNotificationInterests(){
        return mListNotification;

    }

    public override void HandleNotification( INotification notification ){
        base.HandleNotification( notification );
        // The proxy is fetched for every notification, but only the 52750 branch uses it.
        TaskProxy taskProxy = Facade.RetrieveProxy("TaskProxy") as TaskProxy;
        if( notification.ID == 52750 ){//打开七日任务界面
            if( mTaskWndCmp != null ){
                NGUITools.SetActive(WndRootGameobject,true);
                mTaskWndCmp.Init( taskProxy );
            }
        }else if(notification.ID == 52740){//领取奖励成功后做的动画

           if( mTaskWndCmp != null ){
                mTaskWndCmp.taskComp.ShowGetRewardAni(true );
                mTaskWndCmp. RefreshHotDot();

            }
        }else if(notification.ID == 52746 ){//替换一个任务
            if( mTaskWndCmp != null ){
                mTaskWndCmp.taskComp.ResetTaskList();
            }

        }else if(notification.ID == 52752 ){
            if(mTaskWndCmp != null){
                mTaskWndCmp.ShowBagAni();
            }

        }
    }


}
