using SanGuo.DataCenter.Proxy;
using SanGuo.Protocol;
using Xunit;

/// <summary>Job 49, the share reward: share info, then the share report reply.</summary>
[Collection("client")]
public class FBShareJobTests : ClientProxyTestBase
{
    [Fact]
    public void ShareInfoThenReportMarksTheShareDone()
    {
        using (NotificationsHeard heard = new NotificationsHeard(55076, 55078))
        {
            Deliver(55076, new NGAckShareInfo { shareOpen = 1, shareStatus = 0 });
            Deliver(55078, null);
            FBShareProxy share = Game.GetProxy<FBShareProxy>(FBShareProxy.NAME);
            Assert.Equal(1u, share.ackShareInfo.shareOpen);
            Assert.Equal(1u, share.ackShareInfo.shareStatus);
            Assert.Equal(1, heard.Count(55078));
        }
    }
}
