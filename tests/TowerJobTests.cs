using SanGuo.Protocol;
using Xunit;

/// <summary>Job 24: the tower; the tower info, and a refused fight commit.</summary>
[Collection("client")]
public class TowerJobTests : ClientProxyTestBase
{
    [Fact]
    public void TowerInfoSetsTheFloor()
    {
        using (NotificationsHeard notes = new NotificationsHeard(GSHeadCode.NAC_ACK_GET_STAR_BASE_INFO))
        {
            Deliver(0xF002, new NGAckGetStarBaseInfo { unCurLayer = 6 });

            Assert.Equal(6, Game.GetProxy<GetStarProxy>(GetStarProxy.NAME).mGetStarNowFloor);
            Assert.True(notes.Saw(GSHeadCode.NAC_ACK_GET_STAR_BASE_INFO));
        }
    }

    [Fact]
    public void OnlyARefusedCommitIsAnnounced()
    {
        using (NotificationsHeard notes = new NotificationsHeard(GSHeadCode.NAC_ACK_GET_STAR_COMMIT_FIGHT))
        {
            Deliver(0xF010, null);
            Assert.Empty(notes.Heard);

            Deliver(0xF010, null, 9);
            Assert.Single(notes.Heard);
        }
    }
}
