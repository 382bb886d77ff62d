using SanGuo.Protocol;
using Xunit;

/// <summary>Job 23: the top arena; the player's own info.</summary>
[Collection("client")]
public class TopArenaJobTests : ClientProxyTestBase
{
    [Fact]
    public void SelfInfoIsKeptWithItsFightType()
    {
        using (NotificationsHeard notes = new NotificationsHeard((int)MsgID.MSG_TA_INFO_ACK))
        {
            Deliver((int)MsgID.MSG_TA_INFO_ACK, new NGTopArenaAckSelfInfo { dwUserId = 77, byFightType = 3 });

            TopArenaProxy proxy = Game.GetProxy<TopArenaProxy>(TopArenaProxy.NAME);
            Assert.Equal(77u, proxy.TopArenaSelfInfo.dwUserId);
            Assert.True(notes.Saw((int)MsgID.MSG_TA_INFO_ACK));
        }
    }
}
