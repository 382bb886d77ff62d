using SanGuo.Protocol;
using Xunit;

/// <summary>Job 26: activities; the activity list lays out the day's stages from the table.</summary>
[Collection("client")]
public class ActivityJobTests : ClientProxyTestBase
{
    [Fact]
    public void ActivityListShowsTheDaysStagesClosed()
    {
        NGAckGetActivityList ack = new NGAckGetActivityList { nActType = 1 };
        ack.ActArray.Add(new tActivity { unActID = 999, unWeedDay = 3 });
        using (NotificationsHeard notes = new NotificationsHeard(54530))
        {
            Deliver(54530, ack);

            ActivityProxy proxy = Game.GetProxy<ActivityProxy>(ActivityProxy.NAME);
            Assert.Equal(new[] { 101, 102 }, proxy.ActivityResourceBaseDic.ConvertAll(s => s.tollgateID).ToArray());
            Assert.False(proxy.ActivityResourceBaseDic[0].openBl);
            Assert.True(notes.Saw(54530));
        }
    }
}
