/*
 * Builds the sorted task list for the window and serves it to a recycling scroll list.
 * InitTaskList reads the TaskProxy dictionary picked by TaskWnd.s_taskType, sets the title and
 * empty-list tip, then orders tasks so every status other than 0 comes before status 0, each group
 * sorted by SortTasklist; InitResult points the wrap content at m_taskList and initItemData fills
 * each row. Rows report clicks to ClickGogoTask, which jumps for status 0 and, for status 1, sends
 * the reward request on the first click and removes the task and plays the reward animation when
 * the same task is clicked again.
 */
using UnityEngine;
using System.Collections.Generic;
using CALNEREN.Patterns;
using SanGuo.DB;
using SanGuo.Protocol;

public class TaskListMgrComp : MonoBehaviour
{
    //scroll view item prefab
	//prefab = PUIWrapContent
	public PUIWrapContent m_resultWrapContent;
    //滚动scrollview
    public UIScrollView m_resultScrollView;

	public UILabel m_title;
	public UILabel m_tips;

	private TaskComponent m_taskCmt;
	/// <summary>
	/// Starts at 0; holds the id of the last task whose reward request was sent, so a repeat click
	/// on that task takes the removal branch.
	/// </summary>
	private uint m_lastClickTaskID;
	private List<NGTTaskItem> m_taskList = new List<NGTTaskItem>();

    public TaskComponent PropTaskComponent
    {
        set { m_taskCmt = value; }
    }
    
	//#######################tab列表初始化设置###################
    public void InitTaskList(bool isReset)
	{
        // Cleared first so rebuilding through ResetTaskList does not duplicate entries.
        m_taskList.Clear();
        TaskProxy proxy = Facade.Instance.RetrieveProxy(TaskProxy.NAME) as TaskProxy;
		// Without the proxy the list stays empty and InitResult still runs, leaving the scroll
		// list with no rows.
		if (proxy != null)
		{
            // Any task type other than these three leaves the list empty and the title and tip as
            // they were.
            if (TaskWnd.s_taskType == TaskProxy.TaskType.MainTask)
            {
                m_title.text = Game.GetLanguageByKey("TaskDes00004");
                if (proxy.taskList.Count == 0)
                {
                    m_tips.gameObject.SetActive(true);
                    m_tips.text = Game.GetLanguageByKey("TaskDes00002");
                }
                else
                {
                    m_tips.gameObject.SetActive(false);
                }
                
                foreach(KeyValuePair<uint,NGTTaskItem> kvp in proxy.taskList){
                    m_taskList.Add(kvp.Value);
                }
            }
            else if (TaskWnd.s_taskType == TaskProxy.TaskType.DailyTask)
            {
                m_title.text = Game.GetLanguageByKey("TaskDes00005");
                if (proxy.dailyTaskList.Count == 0)
                {
                    m_tips.gameObject.SetActive(true);
                    m_tips.text = Game.GetLanguageByKey("TaskDes00003");
                }
                else
                {
                    m_tips.gameObject.SetActive(false);
                }
                
                foreach(KeyValuePair<uint,NGTTaskItem> kvp in proxy.dailyTaskList){
                    m_taskList.Add(kvp.Value);
                }
            }
            else if (TaskWnd.s_taskType == TaskProxy.TaskType.SevenOpenTask)
            {
                // The seven-day view reuses the daily view's empty-list tip key.
                m_title.text = Game.GetLanguageByKey("SevenDay1000001");
                if (proxy.curSevenTaskList.Count == 0)
                {
                    m_tips.gameObject.SetActive(true);
                    m_tips.text = Game.GetLanguageByKey("TaskDes00003");
                }
                else
                {
                    m_tips.gameObject.SetActive(false);
                }
                 
                foreach (KeyValuePair<uint, NGTTaskItem> kvp in proxy.curSevenTaskList)
                {
                    m_taskList.Add(kvp.Value);
                }
            }


            if (m_taskList.Count > 1)
            {
                m_taskList.Sort((NGTTaskItem v1, NGTTaskItem v2) =>
                {
                    SanGuo.DB.Task task1 = DBStore.instance.getTask((int)v1.taskID);
                    SanGuo.DB.Task task2 = DBStore.instance.getTask((int)v2.taskID);
                    if (task1 != null && task2 != null)
                    {
                        // Ascending by RankID; a task with no database row compares equal to
                        // everything.
                        return task1.RankID - task2.RankID;
                    }
                    return 0;
                });
            }

            List<NGTTaskItem> vList1 = new List<NGTTaskItem>();
            List<NGTTaskItem> vList2 = new List<NGTTaskItem>();
            for (int i = 0; i < m_taskList.Count; i++)
            {
                // Status 0 goes to the second group and every other status to the first, so status
                // 1 tasks, which ClickGogoTask treats as claimable, are listed above status 0
                // ones.
                if (m_taskList[i].status == 0)
                {
                    vList2.Add(m_taskList[i]);
                }
                else
                {
                    vList1.Add(m_taskList[i]);
                }
            }
            if (vList1.Count > 1)
            {
                vList1.Sort(SortTasklist);
            }
            if (vList2.Count > 1)
            {
                vList2.Sort(SortTasklist);
            }
            m_taskList.Clear();
            for (int i = 0; i < vList1.Count; i++)
            {
                m_taskList.Add(vList1[i]);
            }
            for (int i = 0; i < vList2.Count; i++)
            {
                m_taskList.Add(vList2[i]);
            }
		}
        InitResult(isReset);
	}

    /// <summary>
    /// Orders by higher Weightnum first, then lower taskID. Example: weights 5 and 3 put the 5
    /// first; two weight-5 tasks with ids 12 and 10 put 10 first. Returns 0 when either database
    /// row is missing.
    /// </summary>
    private int SortTasklist(NGTTaskItem x, NGTTaskItem y)
    {
        SanGuo.DB.Task task1 = DBStore.instance.getTask((int)x.taskID);
        SanGuo.DB.Task task2 = DBStore.instance.getTask((int)y.taskID);
        if (task1 == null || task2 == null)
        {
            return 0;
        }
        if (task1.Weightnum > task2.Weightnum)
        {
            return -1;
        }
        else if (task2.Weightnum == task1.Weightnum)
        {
            if (x.taskID > y.taskID)
            {
                return 1;
            }
            else if (x.taskID == y.taskID)
            {
                return 0;
            }
            return -1;
        }
        return 1;
    }

    public void InitResult(bool isReset)
    {
        ArenaProxy proxy = Facade.Instance.RetrieveProxy(ArenaProxy.NAME) as ArenaProxy;
        // maxNum must equal m_taskList.Count because initItemData indexes m_taskList with the row
        // index it is given.
        m_resultWrapContent.maxNum = m_taskList.Count;
        m_resultWrapContent.first = 0f;
        m_resultWrapContent.updateItemCallback = initItemData;
        m_resultWrapContent.Reset(isReset);
        if (TaskWnd.s_taskType == TaskProxy.TaskType.SevenOpenTask)
        {
            // Scrolling is turned on only above 2 rows for seven-day tasks and above 3 rows
            // otherwise; with exactly 3 daily tasks the view does not scroll.
            m_resultScrollView.enabled = m_resultWrapContent.maxNum > 2;
        }
        else
        {
            m_resultScrollView.enabled = m_resultWrapContent.maxNum > 3;
        }
    }

    private void initItemData(GameObject obj, int index)
    {
        ArenaProxy proxy = Facade.Instance.RetrieveProxy(ArenaProxy.NAME) as ArenaProxy;
        // The TaskSingleTask sits on the first child of the recycled row object, and Init repoints
        // it at whatever task is now at this index.
        GameObject taskItem = obj.transform.GetChild(0).gameObject;
        TaskSingleTask taskItemCompnt = taskItem.GetComponent<TaskSingleTask>();
        taskItemCompnt.Init(this, m_taskList[index], m_resultScrollView);
    }

    public void ResetTaskList()
    {
        InitTaskList(false);
    }

	public void ClickGogoTask(NGTTaskItem task, TaskSingleTask itemComp)
	{
        // Status 0 plays the click sound and jumps; subType 2 tasks use the seven-day jump, which
        // closes the seven-day window.
        if (task.status == 0)
        {
            if (m_taskCmt != null)
            {
                Game.GetAudioManager().PlayUIAudio(1001, 0f);
                if (task.subType == 2)
                {
                    m_taskCmt.JumpHandleForSevenDay(task);
                }
                else
                {
                    m_taskCmt.JumpHandle(task);
                }
            }
        }
        else if (task.status == 1)
        {
            // Clicking a different claimable task sends a new request and replaces the remembered
            // id.
            if (m_lastClickTaskID != task.taskID)
            {
                if (m_taskCmt != null)
                {
                    Game.GetAudioManager().PlayUIAudio(700009, 0f);
                    m_lastClickTaskID = task.taskID;
                    m_taskCmt.SendFinishOneTask(task.taskID, itemComp);
                }
            }
            else
            {
                //remove task info from the proxy data
                TaskProxy proxy = Facade.Instance.RetrieveProxy(TaskProxy.NAME) as TaskProxy;
                if (proxy != null)
                {
                    // The animation plays on the row saved at the last SendFinishOneTask, not on
                    // itemComp. Main tasks pass true so that row's end callback rebuilds the list;
                    // daily tasks get the row's daily callback, which also rebuilds it.
                    if (TaskWnd.s_taskType == TaskProxy.TaskType.MainTask)
                    {
                        if (proxy.taskList.ContainsKey(m_lastClickTaskID))
                        {
                            proxy.taskList.Remove(m_lastClickTaskID);
                        }
                        m_taskCmt.ShowGetRewardAni(true);
                    }
                    else if (TaskWnd.s_taskType == TaskProxy.TaskType.DailyTask)
                    {
                        if (proxy.dailyTaskList.ContainsKey(m_lastClickTaskID))
                        {
                            proxy.dailyTaskList.Remove(m_lastClickTaskID);
                        }
                        m_taskCmt.ShowGetRewardAni(false);
                    }
                    else if (TaskWnd.s_taskType == TaskProxy.TaskType.SevenOpenTask)
                    {
                        if (proxy.curSevenTaskList.ContainsKey(m_lastClickTaskID))
                        {
                            proxy.curSevenTaskList.Remove(m_lastClickTaskID);
                        }
                        m_taskCmt.ShowGetRewardAni(false);
                    }
                }
            }
        }
	}
}
