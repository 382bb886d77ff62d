/*
 * Drives the promotions window through the client, then feeds a hand-built event list to
 * PromotionsProxy to pin down which events it keeps. The window test reads the tab names and the
 * sign-in progress from fixed child paths. It then clicks the claimable day and waits for the
 * claim's request and reply to appear in the server log. The list test checks TopAcTiveData after
 * one delivered reply.
 */
using SanGuo.DB;
using SanGuo.Protocol;
using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>Promotions: from the HUD button, the open events show as tabs and a sign-in reward is claimed.</summary>
[Collection("client")]
public class PromotionsJobTests : IClassFixture<LoggedInClientFixture>
{
    private readonly LoggedInClientFixture client;
    public PromotionsJobTests(LoggedInClientFixture client) { this.client = client; }

    [Fact]
    public void OpenEventsShowAndASignInRewardIsClaimed()
    {
        ClickBound("OnClickPromotionsBtn");
        PromotionsWndComponent wnd = null;
        // The condition stores the shown window in wnd as it polls, so the lines below read that
        // same instance.
        Assert.True(Until(() => (wnd = Shown<PromotionsWndComponent>()) != null && wnd.dailyWrapContent.transform.Find("1/Acquisition").gameObject.activeInHierarchy), "the sign-in's claimable day shows");
        Assert.Equal(Game.GetLanguageByKey("Promo101"), wnd.wrapContent.transform.Find("0/Name").GetComponent<UILabel>().text);
        Assert.Equal(Game.GetLanguageByKey("Promo10001"), wnd.wrapContent.transform.Find("1/Name").GetComponent<UILabel>().text);
        Assert.Equal("[b]2/3", wnd.dailyWrapContent.transform.Find("2/Schedule/Sum").GetComponent<UILabel>().text);

        Click(wnd.dailyWrapContent.transform.Find("1/Acquisition").gameObject);
        Assert.True(Until(() => client.ServerLog().Contains("0xD709 -> 0xD70A")), "the claim goes out and is answered");
        BackToCity();
    }
}

/// <summary>Promotions: the rule that picks the events the list shows.</summary>
[Collection("client")]
public class PromotionsListTests : ClientProxyTestBase
{
    [Fact]
    public void ActivityListKeepsRunningEventsAndDropsUnstartedOnes()
    {
        NGAckGMTActiveList ack = new NGAckGMTActiveList();
        ack.Opactlist.Add(new TopActive { activeID = (uint)ToolResult.EnumKeys.TOOLRESULT_LUCKYTURNTABLE, passday = 1, timetag = 0 });
        // The shop event, with passday 0, is the one that must be dropped; the turntable, one day
        // in, must stay.
        ack.Opactlist.Add(new TopActive { activeID = (uint)ToolResult.EnumKeys.TOOLRESULT_ACTIVITYSHOP, passday = 0, state = 0 });

        Deliver((int)ClientMsgs.C_MsgGMTActiveList_Ret, ack);

        PromotionsProxy promotions = Game.GetProxy<PromotionsProxy>(PromotionsProxy.NAME);
        // Exactly one entry proves one event was dropped rather than both being kept.
        Assert.Single(promotions.TopAcTiveData);
        Assert.Equal(PromotionsProxy.PromotionsType.common, promotions.TopAcTiveData[0].Type);
        Assert.Equal((uint)ToolResult.EnumKeys.TOOLRESULT_LUCKYTURNTABLE, promotions.TopAcTiveData[0].m_TopActive.activeID);
    }
}
