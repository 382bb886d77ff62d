using SanGuo.Protocol;
using Xunit;

/// <summary>Job 6, formations: a lineup reply is stored under its type and the formation window is told.</summary>
[Collection("client")]
public class EmbattleJobTests : ClientProxyTestBase
{
    [Fact]
    public void TrialLineupReplyIsStoredForTheFormationWindow()
    {
        using (NotificationsHeard heard = new NotificationsHeard(GameEvent.SEND_PROTOCOL_GET_FORM_RESULT))
        {
            NGAckMatrixFrom ack = new NGAckMatrixFrom { dwType = (uint)EmbattleProxy.EmbattleType.kTrialsFormId, heros = new NGReqSaveCamp { id1 = 1001 } };
            Deliver((int)NET_ID_DEFINE.ID.AckMatrixForm, ack);

            EmbattleProxy embattle = Game.GetProxy<EmbattleProxy>(EmbattleProxy.NAME);
            Assert.Equal(1001ul, embattle.TrialsEmbattle.heros.id1);
            Assert.Single(heard.Heard);
        }
    }
}
