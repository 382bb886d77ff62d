using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>Job 45, tasks, from the bottom bar's task button: the rows show, a finished task's reward is claimed and the
/// task-list push that follows marks it claimed.</summary>
[Collection("client")]
public class TaskJobTests : IClassFixture<LoggedInClientFixture>
{
    private static List<TaskSingleTask> Rows()
    {
        Transform wrap = Shown<TaskComponent>().m_taskMgr.m_resultWrapContent.transform;
        return Enumerable.Range(0, wrap.childCount).Select(i => wrap.GetChild(i)).Where(r => r.gameObject.activeSelf && r.childCount > 0)
            .Select(r => r.GetChild(0).GetComponent<TaskSingleTask>()).ToList();
    }

    [Fact]
    public void FinishedTaskIsClaimedAndThePushMarksItClaimed()
    {
        BackToCity();
        ClickBound("OpenTask");
        Assert.True(Until(() => Shown<TaskComponent>() != null && Rows().Any(t => t.m_taskName.text == Game.GetLanguageByKey("TaskName101001"))));
        TaskSingleTask finished = Rows().First(t => t.m_taskName.text == Game.GetLanguageByKey("TaskName101001"));
        Assert.True(finished.m_getRewardBtn.activeSelf);
        Assert.False(Rows().First(t => t.m_taskName.text == Game.GetLanguageByKey("TaskName101002")).m_getRewardBtn.activeSelf);

        Click(finished.m_getRewardBtn);

        Assert.True(Until(() => Game.GetProxy<TaskProxy>(TaskProxy.NAME).taskList[101001].status == 2, 300));
        BackToCity();
    }
}
