using SanGuo.Protocol;
using Xunit;

/// <summary>Job 45, tasks: the daily task list and the completion push.</summary>
[Collection("client")]
public class TaskJobTests : ClientProxyTestBase
{
    [Fact]
    public void DailyListThenCompletionPushMakesATaskClaimable()
    {
        NGAckTaskList list = new NGAckTaskList();
        list.taskList.Add(new NGTTaskItem { taskID = 301, status = 0, count = 1 });
        list.taskList.Add(new NGTTaskItem { taskID = 302, status = 0 });
        GSTNtyTaskComplete done = new GSTNtyTaskComplete();
        done.finishedList.Add(301);

        using (NotificationsHeard heard = new NotificationsHeard(NOTIFICATION.TASK_GETDAILYTASKDATA_BACK))
        {
            Deliver((int)NET_ID_DEFINE.ID.AckDailyTasks, list);
            Deliver((int)NET_ID_DEFINE.ID.GSTAckTaskComplete, done);
            TaskProxy tasks = Game.GetProxy<TaskProxy>(TaskProxy.NAME);
            Assert.True(tasks.isRecvDaliyData);
            Assert.Equal(2, tasks.dailyTaskList.Count);
            Assert.Equal(1, tasks.CheckDailyTaskUpdata());
            Assert.Equal(1, heard.Count(NOTIFICATION.TASK_GETDAILYTASKDATA_BACK));
        }
    }
}
