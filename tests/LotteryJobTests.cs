using SanGuo.Protocol;
using Xunit;
using static LoggedInClientFixture;

/// <summary>The lottery; the lottery info and a refused draw.</summary>
[Collection("client")]
public class LotteryJobTests : ClientProxyTestBase
{
    /// <summary>The window still hears of it, with no prize, and unlocks its draw button.</summary>
    [Fact]
    public void RefusedDrawLeavesNoPrize()
    {
        using (NotificationsHeard notes = new NotificationsHeard((int)eProtocolEventID.kProtocol_NGAckRequestLottery))
        {
            Deliver((int)eProtocolEventID.kProtocol_NGAckRequestLottery, new NGAckRequestLottery { unCurLottery = 1 }, 3);

            Assert.Null(Game.GetProxy<LotteryProxy>(LotteryProxy.NAME).lotteryGet);
            Assert.Null(Assert.Single(notes.Heard).Body);
        }
    }
}

/// <summary>The lottery, from the HUD's lottery button in a client logged in against the server stand-in.</summary>
[Collection("client")]
public class LotteryDrawJobTests : IClassFixture<LoggedInClientFixture>
{
    [Fact]
    public void WindowShowsTheTierAndADrawShowsItsPrize()
    {
        BackToCity();
        ClickBound("OnClickLotteryBtn");
        LotteryWndComponent lottery = null;
        Assert.True(Until(() => (lottery = Shown<LotteryWndComponent>()) != null && lottery.m_needDiam.text != ""));
        Assert.Equal("[b]100", lottery.m_needDiam.text);
        Assert.Equal("[b]300", lottery.m_maygetDiam.text);

        ClickBound("onClickLotteryBtn");
        LotteryEffectWnd prize = null;
        Assert.True(Until(() => (prize = Shown<LotteryEffectWnd>()) != null && prize.m_getDiam.activeSelf, 600));
        Assert.Equal("[b]180", prize.m_getDiamLabel.text);
    }
}
