using SanGuo.Protocol;
using Xunit;

/// <summary>Job 21: the lottery; the lottery info and a refused draw.</summary>
[Collection("client")]
public class LotteryJobTests : ClientProxyTestBase
{
    [Fact]
    public void LotteryInfoIsKeptAndShown()
    {
        using (NotificationsHeard notes = new NotificationsHeard((int)eProtocolEventID.kProtocol_NGAckLotteryInfo))
        {
            Deliver((int)eProtocolEventID.kProtocol_NGAckLotteryInfo, new NGAckLotteryInfo { unCurLottery = 2, unRemainTimeSeconds = 60 });

            Assert.Equal(60u, Game.GetProxy<LotteryProxy>(LotteryProxy.NAME).lotteryInfo.unRemainTimeSeconds);
            Assert.True(notes.Saw((int)eProtocolEventID.kProtocol_NGAckLotteryInfo));
        }
    }

    [Fact]
    public void RefusedDrawLeavesNoPrize()
    {
        using (NotificationsHeard notes = new NotificationsHeard((int)eProtocolEventID.kProtocol_NGAckRequestLottery))
        {
            Deliver((int)eProtocolEventID.kProtocol_NGAckRequestLottery, new NGAckRequestLottery { unCurLottery = 1 }, 3);

            Assert.Null(Game.GetProxy<LotteryProxy>(LotteryProxy.NAME).lotteryGet);
            Assert.Empty(notes.Heard);
        }
    }
}
