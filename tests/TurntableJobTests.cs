using SanGuo.Protocol;
using Xunit;

/// <summary>Job 41, the lucky wheel: base info and spin replies.</summary>
[Collection("client")]
public class TurntableJobTests : ClientProxyTestBase
{
    [Fact]
    public void BaseInfoReplyFillsTheWheelSlots()
    {
        GSTAckRouletteBaseInfo ack = new GSTAckRouletteBaseInfo { unPrizePool = 5000, unOncePrice = 20 };
        ack.prizelist.Add(new TRouletteBase { slotid = 3, itemid = 50001, count = 2 });

        using (NotificationsHeard heard = new NotificationsHeard(ProtocolDef.GTACK_ROULETTE_BASE_INFO))
        {
            Deliver(ProtocolDef.GTACK_ROULETTE_BASE_INFO, ack);
            LegionCheckpointProxy proxy = Game.GetProxy<LegionCheckpointProxy>(LegionCheckpointProxy.NAME);
            Assert.Equal(50001u, proxy.mRouletteBaseList[3].itemid);
            Assert.Equal(5000u, proxy.mNGAckRouletteBaseInfo.unPrizePool);
            Assert.Equal(1, heard.Count(ProtocolDef.GTACK_ROULETTE_BASE_INFO));
        }
    }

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
