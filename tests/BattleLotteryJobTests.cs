using SanGuo.Protocol;
using Xunit;

/// <summary>Job 50, the loot lottery after a fight: the stamina reward push.</summary>
[Collection("client")]
public class BattleLotteryJobTests : ClientProxyTestBase
{
    [Fact]
    public void StaminaRewardPushKeepsTheCardsForTheLotteryWindow()
    {
        NGNtyStaminaReward nty = new NGNtyStaminaReward { lucky = 7 };
        nty.drops.Add(new NGTPVEDrop { tid = 50001, count = 2 });

        Deliver(CommandList.NOTIFY_BUY_POWER, nty);

        PVEProxy pve = Game.GetProxy<PVEProxy>(PVEProxy.NAME);
        Assert.Equal(7u, pve.ntyStaminaReward.lucky);
        Assert.Equal(50001u, pve.ntyStaminaReward.drops[0].tid);
    }
}
