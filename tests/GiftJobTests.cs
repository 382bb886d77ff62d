using System.Collections.Generic;
using CALNEREN.Custom;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.Protocol;
using Xunit;

/// <summary>Job 39, gifts and welfare: the sign-in record and the fund status replies.</summary>
[Collection("client")]
public class GiftJobTests : ClientProxyTestBase
{
    [Fact]
    public void MonthCardRecordReplyFillsTheSignInWindow()
    {
        NGAckActGiftRecord ack = new NGAckActGiftRecord { type = 2, sign_times = 3, Mon = 12, Days = 30, qian = 2 };
        ack.sign.Add(new TRewardRecord { day = 1, status = 1 });

        using (NotificationsHeard heard = new NotificationsHeard(53764))
        {
            Deliver(53764, ack);
            VIPProxy vip = Game.GetProxy<VIPProxy>(VIPProxy.NAME);
            Assert.Single(vip.mListRewardRecord);
            Assert.Equal(2, vip.mQian);
            Assert.Equal(12, VIPProxy.mMon);
            Assert.Equal(1, heard.Count(53764));
        }
    }

    [Fact]
    public void FundStatusWithAClaimableLevelLightsTheFundEntry()
    {
        NGAckFundStatus ack = new NGAckFundStatus { status = 1 };
        ack.rewards.Add(new STFundReward { level = 10, status = 2 });
        ack.rewards.Add(new STFundReward { level = 20, status = 1 });

        Deliver(53782, ack);

        VIPProxy vip = Game.GetProxy<VIPProxy>(VIPProxy.NAME);
        Assert.True(vip.isBuyFund);
        Assert.True(vip.act4);
        Assert.Equal(2, vip.mListFundStatus.Count);
    }
}
