using SanGuo.Protocol;
using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>The lucky wheel: the spin and its prize, then with skip on a spin's prize at once, through a logged-in client.</summary>
[Collection("client")]
public class TurntableSpinTests : IClassFixture<LoggedInClientFixture>
{
    [Fact]
    public void SpinShowsItsPrize()
    {
        ClickBound("OnClickActiveTableBtn");
        HRSceneTurntableWndComponent wnd = null;
        Assert.True(Until(() => (wnd = Shown<HRSceneTurntableWndComponent>()) != null && wnd.transform.Find("PanelShow/LabelList").GetComponent<UILabel>().text != ""), "the wheel gets its base info and log");
        Assert.Equal("[b]50", wnd.transform.Find("BtnTurn1/LabelGold").GetComponent<UILabel>().text);
        Assert.StartsWith(string.Format(Game.GetLanguageByKey("LuckyTurntable006"), "lucky01", Game.GetLanguageByKey("ItemName20001")), wnd.transform.Find("PanelShow/LabelList").GetComponent<UILabel>().text);

        Player.Run(150); // later on the clock, where a tween destroyed at its own 5 s goes a frame before it finishes
        using (NotificationsHeard prize = new NotificationsHeard(GameCommand.NGReqInstanceDrop))
        {
            Click(wnd.transform.Find("BtnTurn1").gameObject);
            Assert.True(Until(() => prize.Heard.Count > 0, 300), "the wheel stops and its prize flies to the bag");
            ErrorCodeWnd.ItemCoinCollectInfo got = Assert.Single(((ErrorCodeWnd.ItemCoinCollect)prize.Heard[0].Body).collects);
            Assert.Equal(20003u, got.tid);
            Assert.Equal(3, got.count);
        }
        Press(wnd.transform.Find("SkeepBtn").gameObject); // skip on
        using (NotificationsHeard prize = new NotificationsHeard(GameCommand.NGReqInstanceDrop))
        {
            Press(wnd.transform.Find("BtnTurn1").gameObject);
            Assert.True(Until(() => prize.Heard.Count > 0, 30), "with skip on the prize flies at once, without the wheel's 5 s");
        }
        Press(wnd.transform.Find("SkeepBtn").gameObject);
        Assert.False(wnd.skeep.activeSelf, "the second press turns skip off");
        BackToCity();
    }

    /// <summary>Once the forced guide is done (windows push back-key handlers only then): a close pressed while the
    /// wheel turns leaves the wheel open with its back-key handler, which the close after the prize takes away.</summary>
    [Fact]
    public void CloseDuringASpinKeepsTheBackKeyHandler()
    {
        System.Collections.ICollection handlers = BackKeyHandlersWithoutTheGuide();
        int before = handlers.Count;
        ClickBound("OnClickActiveTableBtn");
        HRSceneTurntableWndComponent wnd = null;
        Assert.True(Until(() => (wnd = Shown<HRSceneTurntableWndComponent>()) != null && wnd.transform.Find("PanelShow/LabelList").GetComponent<UILabel>().text != ""), "the wheel gets its base info and log");
        using (NotificationsHeard prize = new NotificationsHeard(GameCommand.NGReqInstanceDrop))
        {
            Click(wnd.transform.Find("BtnTurn1").gameObject);
            Player.Run(10);
            Click(wnd.transform.Find("CloseBtn").gameObject);
            Assert.NotNull(Shown<HRSceneTurntableWndComponent>());
            Assert.Equal(before + 1, handlers.Count);
            Assert.True(Until(() => prize.Heard.Count > 0, 300), "the wheel stops and its prize flies to the bag");
        }
        Click(wnd.transform.Find("CloseBtn").gameObject);
        Assert.True(Until(() => Shown<HRSceneTurntableWndComponent>() == null), "the close after the prize closes the wheel");
        Assert.Equal(before, handlers.Count);
        BackToCity();
    }
}

/// <summary>The lucky wheel: a spin the role's diamonds do not cover is refused with the recharge question, and nothing is sent.</summary>
[Collection("client")]
public class TurntablePoorRoleTests : IClassFixture<TurntablePoorRoleTests.ExpensiveWheel>
{
    public class ExpensiveWheel : LoggedInClientFixture
    {
        public ExpensiveWheel() : base("GSTAckRouletteBaseInfo {\"unOncePrice\":20000}") { }
    }

    private readonly ExpensiveWheel client;
    public TurntablePoorRoleTests(ExpensiveWheel client) { this.client = client; }

    [Fact]
    public void SpinBeyondTheDiamondsIsRefused()
    {
        ClickBound("OnClickActiveTableBtn");
        HRSceneTurntableWndComponent wnd = null;
        Assert.True(Until(() => (wnd = Shown<HRSceneTurntableWndComponent>()) != null && wnd.transform.Find("BtnTurn1/LabelGold").GetComponent<UILabel>().text == "[b]20000"), "the wheel gets its base info");

        Click(wnd.transform.Find("BtnTurn1").gameObject);
        Assert.True(Until(() => Shown<HRSceneTipConfirmationWndComponent>() != null), "the recharge question shows");
        Assert.Equal("[F9F3C9][b]" + Game.GetLanguageByKey("RecruitCode00000011"), Shown<HRSceneTipConfirmationWndComponent>().transform.Find("Text").GetComponent<UILabel>().text);
        Assert.DoesNotContain("0xF504", client.ServerLog());
        BackToCity();
    }
}

/// <summary>The lucky wheel: a role's spin tickets show, and a spin its diamonds do not cover goes ahead on a ticket.</summary>
[Collection("client")]
public class TurntableTicketTests : IClassFixture<TurntableTicketTests.TicketWheel>
{
    public class TicketWheel : LoggedInClientFixture
    {
        public TicketWheel() : base("GSTAckRouletteBaseInfo {\"unOncePrice\":20000,\"unPrizeTickets\":2}") { }
    }

    private readonly TicketWheel client;
    public TurntableTicketTests(TicketWheel client) { this.client = client; }

    [Fact]
    public void TicketsShowAndPayForASpin()
    {
        ClickBound("OnClickActiveTableBtn");
        HRSceneTurntableWndComponent wnd = null;
        Assert.True(Until(() => (wnd = Shown<HRSceneTurntableWndComponent>()) != null && wnd.transform.Find("BtnTurn1/LabelGold").GetComponent<UILabel>().text == "[b]20000"), "the wheel gets its base info");
        Assert.Equal("[b]2", wnd.luckyStar.text);

        Click(wnd.transform.Find("BtnTurn1").gameObject);
        Assert.True(Until(() => client.ServerLog().Contains("0xF504")), "the spin is asked for");
        Assert.Null(Shown<HRSceneTipConfirmationWndComponent>());
        BackToCity();
    }
}

/// <summary>The lucky wheel: a refused spin's reply.</summary>
[Collection("client")]
public class TurntableReplyTests : ClientProxyTestBase
{
    [Fact]
    public void RefusedSpinClearsTheRewardsAndStillTellsTheWheel()
    {
        using (NotificationsHeard heard = new NotificationsHeard(ProtocolDef.GTACK_ROULETTE_TURN))
        {
            Deliver(ProtocolDef.GTACK_ROULETTE_TURN, null, 7);
            Assert.Empty(Game.GetProxy<LegionCheckpointProxy>(LegionCheckpointProxy.NAME).mRouletteList);
            Assert.Equal(1, heard.Count(ProtocolDef.GTACK_ROULETTE_TURN));
        }
    }
}
