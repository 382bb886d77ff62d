using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>Tasks, from the bottom bar's task button, the HUD's daily tasks and seven-day tasks: the rows show, a
/// finished task's reward is claimed and the task-list push that follows marks it claimed.</summary>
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

    /// <summary>A claimable task of the window the button opens is claimed, and its row shows it claimed after the push.</summary>
    internal static void ClaimFromWindow(string button, string task)
    {
        BackToCity();
        ClickBound(button);
        Assert.True(Until(() => Shown<TaskComponent>() != null && Rows().Any(t => t.m_taskName.text == Game.GetLanguageByKey(task))));
        Assert.True(Rows().First(t => t.m_taskName.text == Game.GetLanguageByKey(task)).m_getRewardBtn.activeSelf);

        Click(Rows().First(t => t.m_taskName.text == Game.GetLanguageByKey(task)).m_getRewardBtn);

        Assert.True(Until(() => !Rows().First(t => t.m_taskName.text == Game.GetLanguageByKey(task)).m_getRewardBtn.activeSelf, 300));
        BackToCity();
    }
}

/// <summary>The HUD's daily tasks (a client of its own: the stand-in's push after any reward marks every task claimed).</summary>
[Collection("client")]
public class DailyTaskJobTests : IClassFixture<LoggedInClientFixture>
{
    [Fact]
    public void DailyTaskIsClaimedAndItsRowShowsItClaimed() { TaskJobTests.ClaimFromWindow("OpenDailyTask", "TaskName201001"); }
}

/// <summary>The HUD's seven-day tasks (a client of its own, as the daily tasks'), and the day's shop offer bought.</summary>
[Collection("client")]
public class SevenDayTaskJobTests : IClassFixture<LoggedInClientFixture>
{
    [Fact]
    public void SevenDayTaskIsClaimedAndItsRowShowsItClaimed() { TaskJobTests.ClaimFromWindow("OnClickFiveOpenBtn", "TaskName301001"); }

    [Fact]
    public void DaysShopOfferIsBoughtAndShowsBought()
    {
        BackToCity();
        ClickBound("OnClickFiveOpenBtn");
        SevenTaskWndComponent wnd = null;
        Assert.True(Until(() => (wnd = Shown<SevenTaskWndComponent>()) != null && Shown<TaskComponent>() != null));
        Click(PublicFunction.FindChildByNameInTager(wnd.m_titleList, "4"));
        Assert.Equal("[b]50", wnd.shopComp.m_price.text);

        Click(wnd.shopComp.m_get);

        Assert.True(Until(() => wnd.shopComp.m_get.GetComponentInChildren<UILabel>().text == Game.GetLanguageByKey("Global00048"), 300));
        BackToCity();
    }
}
