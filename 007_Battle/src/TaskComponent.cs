/*
 * Drives the task window's list and its actions: at Start it hands itself to the list manager and
 * builds the list, reward claims go out through TaskProxy, and "go to" clicks jump to another
 * module and then close the task window or the seven-day window. The row passed to
 * SendFinishOneTask is remembered so a later ShowGetRewardAni call can animate that row, so the
 * claim call has to come before the animation call.
 */
using UnityEngine;
using CALNEREN.Patterns;
using SanGuo.Protocol;
using SanGuo.DB;

public class TaskComponent : MonoBehaviour
{
    public GameObject m_close;
    //任务滚动条
	public TaskListMgrComp m_taskMgr;
    /// <summary>
    /// Row that last sent a reward request; null until the first claim, and ShowGetRewardAni does
    /// nothing while it is null.
    /// </summary>
    private TaskSingleTask m_itemcomp;

    private void Start()
    {
        // Set before the list is built because each row's clicks reach this component through the
        // manager, which ignores clicks while it has no component.
        m_taskMgr.PropTaskComponent = this;
        m_taskMgr.InitTaskList(true);
    }

    public void SendFinishOneTask(uint taskId, TaskSingleTask itemComp)
    {
        TaskProxy taskProxy = Facade.Instance.RetrieveProxy(TaskProxy.NAME) as TaskProxy;
        if (taskProxy != null)
        {
            taskProxy.SendReqTaskReward(taskId);
        }
        m_itemcomp = itemComp;
    }

    public void ResetTaskList()
    {
        m_taskMgr.ResetTaskList();
    }
    /// <summary>
    /// 去完成
    /// </summary>
    public void JumpHandle(NGTTaskItem task)
    {
        // When the task id has no database row nothing happens and the window stays open.
        SanGuo.DB.Task m_task = DBStore.instance.getTask((int)task.taskID);
        if (m_task != null)
        {
            string redStr = m_task.JumpUIValue;
            if (m_task.JumpUI == (int)ModuleJumpManager.MODULE.ID_MODULE_PVEScene)
            {
                int sceneId = 1;
                string sceneIdStr = m_task.JumpUIValue;
                // JumpUIValue carries the scene id for PVE jumps; if it does not parse, TryParse
                // writes 0 into sceneId, replacing the initial 1.
                int.TryParse(sceneIdStr, out sceneId);
                PVEProxy pveProxy = Facade.Instance.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
                bool openFlag = true;
                // The level check applies only when the scene maps to a chapter that has a
                // database row; a scene with no chapter mapping is allowed to jump.
                if (pveProxy.sceneToChapterDic.ContainsKey(sceneId))
                {
                    int chapterId = pveProxy.sceneToChapterDic[sceneId];
                    Chapter m_chapter = DBStore.instance.getChapter(chapterId);
                    if (m_chapter != null)
                    {
                        // A failed check against the chapter's OpenLv blocks both the jump and the
                        // close.
                        if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_LEVEL, m_chapter.OpenLv, false))
                        {
                            openFlag = false;
                        }
                    }
                }
                if (openFlag)
                {
                    Game.GetModuleJumpManager().JumpToModule((ModuleJumpManager.MODULE)m_task.JumpUI, redStr);
                    close();
                }
            }
            else
            {
                Game.GetModuleJumpManager().JumpToModule((ModuleJumpManager.MODULE)m_task.JumpUI, redStr);
                close();
            }
        }
        
    }

    /// <summary>
    /// 去完成
    /// </summary>
    public void JumpHandleForSevenDay(NGTTaskItem task)
    {
        // Same flow as JumpHandle, but it closes the seven-day window instead of the task window.
        SanGuo.DB.Task m_task = DBStore.instance.getTask((int)task.taskID);
        if (m_task != null)
        {
            string redStr = m_task.JumpUIValue;
            if (m_task.JumpUI == (int)ModuleJumpManager.MODULE.ID_MODULE_PVEScene)
            {
                int sceneId = 1;
                string sceneIdStr = m_task.JumpUIValue;
                int.TryParse(sceneIdStr, out sceneId);
                PVEProxy pveProxy = Facade.Instance.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
                bool openFlag = true;
                if (pveProxy.sceneToChapterDic.ContainsKey(sceneId))
                {
                    int chapterId = pveProxy.sceneToChapterDic[sceneId];
                    Chapter m_chapter = DBStore.instance.getChapter(chapterId);
                    if (m_chapter != null)
                    {
                        if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_LEVEL, m_chapter.OpenLv, false))
                        {
                            openFlag = false;
                        }
                    }
                }
                if (openFlag)
                {
                    Game.GetModuleJumpManager().JumpToModule((ModuleJumpManager.MODULE)m_task.JumpUI, redStr);
                    closeSevenTaskWnd();
                }
            }
            else
            {
                // Non-PVE jumps go through FunctionOpenLevel, and the window closes only when that
                // call returns true.
                bool jumpJug = FunctionOpenLevel.JumpToModule((ModuleJumpManager.MODULE)m_task.JumpUI, redStr);
                if (jumpJug)
                {
                    closeSevenTaskWnd();
                }
            }
        }

    }

    private void close()
    {
        Game.GetUIManager().CloseWnd(TaskWnd.NAME, false);
        // Runs after the window is closed, so assets that only the closed window used can be
        // released.
        Resources.UnloadUnusedAssets();
    }

    private void closeSevenTaskWnd()
    {
        Game.GetUIManager().CloseWnd(SevenTaskWnd.NAME, false);
        Resources.UnloadUnusedAssets();
    }

    public void ShowGetRewardAni(bool isTaskReset = false)
    {
        if (m_itemcomp != null)
        {
            // The flag is passed through unchanged; true makes the row use its callback that only
            // rebuilds the list.
            m_itemcomp.showGetReward(isTaskReset);
        }
    }
}
