using SanGuo.Protocol;
using Xunit;

/// <summary>Job 17: relics; the relic info reply and a refused reply.</summary>
[Collection("client")]
public class RelicsJobTests : ClientProxyTestBase
{
    [Fact]
    public void RelicInfoReplyBuildsTheRelicCards()
    {
        NGAckRelicsBaseInfo ack = new NGAckRelicsBaseInfo();
        ack.relicsBaseList.Add(new TRelicsBase { relicsid = 1, state = 0 });
        using (NotificationsHeard notes = new NotificationsHeard(62210))
        {
            Deliver(62210, ack);

            RelicsProxy proxy = Game.GetProxy<RelicsProxy>(RelicsProxy.NAME);
            Assert.Equal(1, proxy.RelicsList[0].RelicsID);
            Assert.False(proxy.RelicsList[0].IsOpen);
            Assert.True(notes.Saw(62210));
        }
    }

    [Fact]
    public void RefusedRelicInfoChangesNothing()
    {
        using (NotificationsHeard notes = new NotificationsHeard(62210))
        {
            Deliver(62210, new NGAckRelicsBaseInfo(), 5);

            Assert.Empty(Game.GetProxy<RelicsProxy>(RelicsProxy.NAME).RelicsList);
            Assert.False(notes.Saw(62210));
        }
    }
}
