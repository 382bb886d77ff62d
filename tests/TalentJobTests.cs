using SanGuo.Protocol;
using Xunit;

/// <summary>Job 9, talent and awakening: a refused level-up leaves the talent window unchanged.</summary>
[Collection("client")]
public class TalentJobTests : ClientProxyTestBase
{
    [Fact]
    public void RefusedTalentLevelUpIsNotAnnounced()
    {
        using (NotificationsHeard heard = new NotificationsHeard(Notifications.NW_TALENT_UP_DATA))
        {
            Deliver((int)NET_ID_DEFINE.ID.AckTalentLevelUp, new NGAckTalentLevelUp { heroID = 1001, talentLv = 2 }, 1);

            Assert.Empty(heard.Heard);
        }
    }
}
