/*
 * Opens and closes the task window and passes task notifications on to its TaskComponent. For
 * daily tasks, the window stays hidden until the proxy's data has arrived, either already on open
 * or later through TASK_GETDAILYTASKDATA_BACK, and then the list is rebuilt. OnOpen pushes a
 * key-press callback and onClose pops it, so each open must be matched by one close.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.Protocol;
using SanGuo.DB;

public class TaskWnd : BaseWnd
{
    public static string NAME = "TaskWnd";

    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        mTaskWndCmp = WndRootGameobject.GetComponent<TaskComponent>();

        if (mTaskWndCmp != null)
        {
            TaskProxy proxy = Facade.RetrieveProxy("TaskProxy") as TaskProxy;

            // If daily data has not yet arrived, the root is hidden; HandleNotification shows it
            // again when the data notification comes.
            if (s_taskType == TaskProxy.TaskType.DailyTask)
            {
                if (proxy.isRecvDaliyData == true)
                {
                    mTaskWndCmp.ResetTaskList();
                }
                else
                {
                    NGUITools.SetActive(WndRootGameobject, false);
                }
            }
          
            UIEventListener.Get(mTaskWndCmp.m_close).onClick = onClose;

            // The pushed callback closes the window through onClose, which pops it again.
            Game.Instance().PushKeyPressedCallBack(delegate()
            {
                onClose(null);
            });

        }
    }


    /// <summary>
    /// Reads the static s_taskType; for daily tasks it clears the proxy's received flag before
    /// closing.
    /// </summary>
    private static void onClose(GameObject go)
    {
        Game.Instance().PopKeyPressedCallBack();
        TaskProxy proxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy("TaskProxy") as TaskProxy;
        if (s_taskType == TaskProxy.TaskType.DailyTask)
        {
            proxy.isRecvDaliyData = false;
        }

        Game.GetAudioManager().PlayUIAudio(700007);
        Game.GetUIManager().CloseWnd(NAME);
        Resources.UnloadUnusedAssets();
    }

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);

        if (notification.ID == NOTIFICATION.TASK_GETDAILYTASKDATA_BACK)
        {
            if (mTaskWndCmp != null)
            {
                NGUITools.SetActive(WndRootGameobject, true);
                mTaskWndCmp.ResetTaskList();
            }
        }
        else if (notification.ID == NOTIFICATION.TASK_FINISH_BACK)
        {
            if (mTaskWndCmp != null)
            {
                // Finishing a task plays the reward animation instead of rebuilding the list.
                mTaskWndCmp.ShowGetRewardAni(
                    false);
            }
        }
        else if (notification.ID == NOTIFICATION.TASK_BUY_BACK)
        {
            if (mTaskWndCmp != null)
            {
                mTaskWndCmp.ResetTaskList();
            }
        }
        else if (notification.ID == NOTIFICATION.TASK_DELETE_BACK)
        {
            if (mTaskWndCmp != null)
            {
                mTaskWndCmp.ResetTaskList();
            }
        }
        else if (notification.ID == NOTIFICATION.PLAYER_INFO_UPDATE_NOTIFY)
        {
            // Only sets the static s_levelUpdate flag; the window is not redrawn here.
            s_levelUpdate = true;
        }
    }

    private TaskComponent mTaskWndCmp;

    public static TaskProxy.TaskType s_taskType;
    public static bool s_levelUpdate;

    /// <summary>
    /// The IDs returned by ListNotificationInterests; HandleNotification branches on exactly these.
    /// </summary>
    private List<int> mListNotification = new List<int>()
    {
        NOTIFICATION.TASK_GETDAILYTASKDATA_BACK,
        NOTIFICATION.TASK_FINISH_BACK,
        NOTIFICATION.TASK_BUY_BACK,
        NOTIFICATION.TASK_DELETE_BACK,
        NOTIFICATION.PLAYER_INFO_UPDATE_NOTIFY
    };


}
