using Xunit;

/// <summary>Job 12, equipment: a refused quench is reported with the server's error code.</summary>
[Collection("client")]
public class EquipmentJobTests : ClientProxyTestBase
{
    [Fact]
    public void RefusedQuenchIsReportedWithItsErrorCode()
    {
        using (NotificationsHeard heard = new NotificationsHeard(EGameEvent.GameEvent_AlterEquipQuenchFailed))
        {
            Deliver((int)NET_ID_DEFINE.ID.AckEquipQuench, null, 7);

            Assert.Equal(7u, Assert.Single(heard.Heard).Body);
        }
    }
}
