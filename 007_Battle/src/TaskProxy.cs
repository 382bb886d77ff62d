/*
 * Keeps the client's copies of the main, daily and seven-day task lists, asks the game server for
 * them and updates them from its replies and pushes. HandleMSG branches on the message id and
 * deserializes the body with Read. It then either replaces a whole list with FillList or edits
 * single entries found through FindTask, and raises notifications so the windows and navigation
 * red dots refresh. FindTask hands out the same NGTTaskItem objects the dictionaries hold, so a
 * status or count changed in place is seen by every later count. The seven-day state also needs
 * sevenBaseInfo and the time it arrived, which together drive the countdown and the open check.
 */
using System.Collections.Generic;
using System.IO;
using CALNEREN.Interfaces;
using SanGuo.DB;
using SanGuo.Protocol;
using UnityEngine;

/// <summary>
/// Main, daily and seven-day tasks (messages 0xCExx). Each list is keyed by task id; replies are
/// re-sent as notifications for the task windows.
/// </summary>
public class TaskProxy : NetProxy
{
    public static string NAME = "TaskProxy";

    public enum TaskType
    {
        MainTask,
        /// <summary>
        /// Task aliases MainTask as 0, so DailyTask continues from it as 1 and SevenOpenTask is 2.
        /// </summary>
        Task = MainTask,
        DailyTask,
        SevenOpenTask,
    }

    /// <summary>
    /// Main tasks by taskID; every AckTaskList or NtyTaskList replaces the whole content.
    /// </summary>
    public Dictionary<uint, NGTTaskItem> taskList = new Dictionary<uint, NGTTaskItem>();
    public Dictionary<uint, NGTTaskItem> dailyTaskList = new Dictionary<uint, NGTTaskItem>();
    public Dictionary<uint, NGTTaskItem> sevenTaskList = new Dictionary<uint, NGTTaskItem>();
    /// The seven-day tasks of the selected day and title (ChangeTaskDayOrTitle).
    public Dictionary<uint, NGTTaskItem> curSevenTaskList = new Dictionary<uint, NGTTaskItem>();
    /// <summary>
    /// Null until the first AckSevenDayTasks reply; its left_time feeds the countdown and its
    /// haveBuyDay list is patched after a purchase.
    /// </summary>
    public NGAckGetSevenTaskList sevenBaseInfo;
    public bool isRecvDaliyData;
    public bool isRecvSevenData;
    private bool isRecvTaskData;
    /// <summary>
    /// Time.realtimeSinceStartup at the moment sevenBaseInfo arrived; left_time counts down from
    /// this moment.
    /// </summary>
    private float sevenRecvTime;
    /// <summary>
    /// The day and title last shown, kept so that a refreshed seven-day reply rebuilds the same
    /// selection; both start at the first tab.
    /// </summary>
    private int curSevenDay = 1;
    private int curSevenTitle = 1;

    /// <summary>
    /// HandleMSG has a branch for each of these ids and for no other.
    /// </summary>
    private List<int> mListMSGInterests = new List<int>()
    {
        (int)NET_ID_DEFINE.ID.AckTaskList,
        (int)NET_ID_DEFINE.ID.AckDailyTasks,
        (int)NET_ID_DEFINE.ID.AckTaskReward,
        (int)NET_ID_DEFINE.ID.NtyTaskList,
        (int)NET_ID_DEFINE.ID.GSTAckTaskComplete,
        (int)NET_ID_DEFINE.ID.AckSevenDayTasks,
        (int)NET_ID_DEFINE.ID.AckBuySevenDayShop,
    };

    public TaskProxy()
        : base(NAME)
    {
    }

    public override IList<int> ListMSGInterests()
    {
        return mListMSGInterests;
    }

    public void SendReqTaskList()
    {
        // No body stream is passed, so the request carries only its id.
        Game.GetNetManager().SendProtocolToGS(null, (ushort)NET_ID_DEFINE.ID.ReqTaskList, 4);
    }

    public void SendReqDailyTaskList()
    {
        Game.GetNetManager().SendProtocolToGS(null, (ushort)NET_ID_DEFINE.ID.ReqDailyTasks, 4);
    }

    public void SendReqSevenDayTasks()
    {
        Game.GetNetManager().SendProtocolToGS(null, (ushort)NET_ID_DEFINE.ID.ReqSevenDayTasks, 4);
    }

    /// The request type is the task's subType as the server sent it.
    public void SendReqTaskReward(uint taskId)
    {
        NGReqTaskReward req = new NGReqTaskReward();
        req.taskID = taskId;
        // FindTask searches main, then daily, then seven-day tasks; an id held in none of them
        // leaves req.type at its default.
        NGTTaskItem item = FindTask(taskId);
        if (item != null)
        {
            req.type = item.subType;
        }
        MemoryStream stream = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(stream, req);
        Game.GetNetManager().SendProtocolToGS(stream, (ushort)NET_ID_DEFINE.ID.ReqTaskReward, 4);
    }

    public void SendReqBuySevenDayShop(uint day)
    {
        NGReqAckBuyShopDay req = new NGReqAckBuyShopDay();
        req.day = day;
        MemoryStream stream = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(stream, req);
        Game.GetNetManager().SendProtocolToGS(stream, (ushort)NET_ID_DEFINE.ID.ReqBuySevenDayShop, 4);
    }

    public override void HandleMSG(INotification notification)
    {
        NetEventData data = notification.Body as NetEventData;
        // A reply with a nonzero error number is dropped whole: no list changes and no
        // notification goes out, so a window waiting for it gets nothing.
        if (data == null || data.head.uMsgErrno != 0)
        {
            return;
        }
        if (notification.ID == (int)NET_ID_DEFINE.ID.AckTaskList)
        {
            NGAckTaskList ack = Read<NGAckTaskList>(data);
            FillList(taskList, ack.taskList);
            // Set only here and in the push branch; once it is true, CheckMainTask stops asking
            // for the list again.
            isRecvTaskData = true;
            SendNotification((int)NOTIFY_ID_DEFINE.ID.CheckNavUpdate);
        }
        else if (notification.ID == (int)NET_ID_DEFINE.ID.NtyTaskList)
        {
            NGNtyTaskList nty = Read<NGNtyTaskList>(data);
            // The push carries the main tasks (subType 0), and a daily or seven-day task it names sets the one held.
            FillList(taskList, nty.taskList.FindAll(t => t.subType == 0));
            foreach (NGTTaskItem pushed in nty.taskList)
            {
                // Main tasks are skipped because FillList has just stored them. Example: a pushed
                // item with subType 1 and taskID 5 that sits in dailyTaskList has its status
                // copied onto the held item; an id held nowhere is ignored and is not added.
                NGTTaskItem item = pushed.subType != 0 ? FindTask(pushed.taskID) : null;
                if (item != null)
                {
                    item.status = pushed.status;
                }
            }
            isRecvTaskData = true;
            SendNotification(NOTIFICATION.TASK_DELETE_BACK);
            SendNotification((int)NOTIFY_ID_DEFINE.ID.CheckNavUpdate);
        }
        else if (notification.ID == (int)NET_ID_DEFINE.ID.AckDailyTasks)
        {
            NGAckTaskList ack = Read<NGAckTaskList>(data);
            FillList(dailyTaskList, ack.taskList);
            // Nothing in this class resets this flag or isRecvSevenData once they are set.
            isRecvDaliyData = true;
            SendNotification(NOTIFICATION.TASK_GETDAILYTASKDATA_BACK);
            SendNotification((int)NOTIFY_ID_DEFINE.ID.CheckNotNavUpdate);
        }
        else if (notification.ID == (int)NET_ID_DEFINE.ID.AckTaskReward)
        {
            NGAckTaskReward ack = Read<NGAckTaskReward>(data);
            // subType 2 marks seven-day tasks: their window plays its own reward animation.
            if (ack.type == 2)
            {
                // The seven-day reply is re-sent under the network id itself, which its window
                // observes; every other type goes to TASK_FINISH_BACK.
                SendNotification((int)NET_ID_DEFINE.ID.AckTaskReward, ack);
            }
            else
            {
                SendNotification(NOTIFICATION.TASK_FINISH_BACK, ack);
            }
        }
        else if (notification.ID == (int)NET_ID_DEFINE.ID.GSTAckTaskComplete)
        {
            GSTNtyTaskComplete nty = Read<GSTNtyTaskComplete>(data);
            // Progress counts are written first, then finished ids get status 1, the value that
            // CountClaimable and GetHotDot count as claimable; ids held in no list are skipped.
            for (int i = 0; i < nty.changeList.Count; i++)
            {
                NGTTaskItem item = FindTask(nty.changeList[i].taskID);
                if (item != null)
                {
                    item.count = nty.changeList[i].count;
                }
            }
            for (int i = 0; i < nty.finishedList.Count; i++)
            {
                NGTTaskItem item = FindTask(nty.finishedList[i]);
                if (item != null)
                {
                    item.status = 1;
                }
            }
            SendNotification((int)NET_ID_DEFINE.ID.GSTAckTaskComplete, nty);
            SendNotification((int)NOTIFY_ID_DEFINE.ID.CheckNavUpdate);
            SendNotification((int)NOTIFY_ID_DEFINE.ID.CheckNotNavUpdate);
        }
        else if (notification.ID == (int)NET_ID_DEFINE.ID.AckSevenDayTasks)
        {
            sevenBaseInfo = Read<NGAckGetSevenTaskList>(data);
            // The time is taken on receipt, so mSevenLessTimeOver subtracts only the time elapsed
            // since this reply.
            sevenRecvTime = Time.realtimeSinceStartup;
            FillList(sevenTaskList, sevenBaseInfo.TaskList);
            // This must follow FillList, since it looks the selected tasks up in sevenTaskList; it
            // reuses the stored day and title so the open tab keeps its selection.
            ChangeTaskDayOrTitle(curSevenDay, curSevenTitle);
            isRecvSevenData = true;
            SendNotification((int)NET_ID_DEFINE.ID.AckSevenDayTasks, sevenBaseInfo);
            SendNotification((int)NOTIFY_ID_DEFINE.ID.SevenTaskOpen);
        }
        else if (notification.ID == (int)NET_ID_DEFINE.ID.AckBuySevenDayShop)
        {
            NGReqAckBuyShopDay ack = Read<NGReqAckBuyShopDay>(data);
            // Without an earlier seven-day reply nothing is recorded, but the reply is still
            // forwarded below.
            if (sevenBaseInfo != null)
            {
                NGTBuyDay bought = null;
                foreach (NGTBuyDay day in sevenBaseInfo.haveBuyDay)
                {
                    // The loop does not stop at the first match, so with duplicate entries the
                    // last one is the one updated.
                    if (day.taskID == ack.day) bought = day;
                }
                if (bought == null)
                {
                    bought = new NGTBuyDay();
                    bought.taskID = ack.day;
                    sevenBaseInfo.haveBuyDay.Add(bought);
                }
                // The day is marked as bought with count 1 whatever it held before, for an
                // existing entry as for a new one.
                bought.count = 1;
            }
            SendNotification((int)NET_ID_DEFINE.ID.AckBuySevenDayShop, ack);
        }
    }

    /// Shows the seven-day tasks of one day and title: table row (day-1)*3+title lists them.
    public void ChangeTaskDayOrTitle(int day, int title)
    {
        curSevenDay = day;
        curSevenTitle = title;
        curSevenTaskList.Clear();
        // Worked: day 3, title 2 gives (3-1)*3+2 = 8. Titles 1 to 3 keep the rows distinct, with
        // day 7 title 3 reaching 21, while title 4 on day 1 would give 4, the row of day 2 title
        // 1.
        SevenDayTask row = DBStore.instance.getSevenDayTask((day - 1) * 3 + title);
        // Day and title are already stored and the list is already cleared, so a missing row
        // leaves an empty selection.
        if (row == null)
        {
            return;
        }
        for (int i = 0; i < row.Task.Count; i++)
        {
            NGTTaskItem item;
            // Task ids of the row that the server did not send are left out.
            if (sevenTaskList.TryGetValue((uint)row.Task[i], out item))
            {
                curSevenTaskList[item.taskID] = item;
            }
        }
    }

    /// Claimable seven-day tasks: of every table row when all is set, else of row id.
    public int GetHotDot(bool all, int id)
    {
        int count = 0;
        foreach (KeyValuePair<int, SevenDayTask> row in DBStore.instance.SevenDayTaskDic())
        {
            // With all false only the row whose key equals id is counted; a task listed in several
            // rows counts once per row.
            if (!all && row.Key != id)
            {
                continue;
            }
            for (int i = 0; i < row.Value.Task.Count; i++)
            {
                NGTTaskItem item;
                if (sevenTaskList.TryGetValue((uint)row.Value.Task[i], out item) && item.status == 1)
                {
                    count++;
                }
            }
        }
        return count;
    }

    public int CheckTaskUpdata()
    {
        // The number of main tasks with status 1; the daily count below works the same way.
        return CountClaimable(taskList);
    }

    public int CheckDailyTaskUpdata()
    {
        return CountClaimable(dailyTaskList);
    }

    /// Main tasks are asked for again until the list has arrived; then the red dots are refreshed.
    public void CheckMainTask()
    {
        if (!isRecvTaskData)
        {
            SendReqTaskList();
        }
        else
        {
            SendNotification((int)NOTIFY_ID_DEFINE.ID.CheckNavUpdate);
        }
    }

    public bool IsDailyTaskOpen()
    {
        PlayerProxy playerProxy = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        FunctionOpen open = DBStore.instance.getFunctionOpen((int)FunctionOpen.EnumKeys.AcceptTask);
        // False while PlayerProxy is not registered or the AcceptTask row is missing; otherwise
        // open from OpenLevel upward, inclusive.
        return playerProxy != null && open != null && playerProxy.level >= open.OpenLevel;
    }

    /// Open until a seven-day reply says no time is left.
    public bool IsSevenTaskOpen()
    {
        return sevenBaseInfo == null || mSevenLessTimeOver() > 0;
    }

    /// Seconds left of the seven-day event, 0 when it is over or not yet received.
    public float mSevenLessTimeOver()
    {
        if (sevenBaseInfo == null)
        {
            return 0;
        }
        // Example: left_time 3600 received 600 seconds ago gives 3000. realtimeSinceStartup keeps
        // running regardless of Time.timeScale, and past the end the value is clamped to 0.
        float left = sevenBaseInfo.left_time - (Time.realtimeSinceStartup - sevenRecvTime);
        return left > 0 ? left : 0;
    }

    private NGTTaskItem FindTask(uint taskId)
    {
        NGTTaskItem item;
        // The first hit wins in the order main, daily, seven-day, so an id present in two lists
        // always resolves to the earlier one.
        if (taskList.TryGetValue(taskId, out item) || dailyTaskList.TryGetValue(taskId, out item) || sevenTaskList.TryGetValue(taskId, out item))
        {
            return item;
        }
        return null;
    }

    private static int CountClaimable(Dictionary<uint, NGTTaskItem> list)
    {
        int count = 0;
        foreach (NGTTaskItem item in list.Values)
        {
            if (item.status == 1) count++;
        }
        return count;
    }

    private static void FillList(Dictionary<uint, NGTTaskItem> list, List<NGTTaskItem> items)
    {
        // The old entries are dropped even when items is empty; a repeated taskID keeps the later
        // item.
        list.Clear();
        for (int i = 0; i < items.Count; i++)
        {
            list[items[i].taskID] = items[i];
        }
    }

    private static T Read<T>(NetEventData data) where T : class
    {
        MemoryStream stream = new MemoryStream();
        // Only the first len bytes of buf are copied; Seek rewinds because Write leaves the
        // position at the end, where deserializing would read nothing.
        stream.Write(data.buf, 0, data.len);
        stream.Seek(0, SeekOrigin.Begin);
        ProtocolSerializer serializer = new ProtocolSerializer();
        // The as cast yields null when the deserialized object is not a T.
        return serializer.Deserialize(stream, null, typeof(T)) as T;
    }
}
