using SanGuo.Protocol;
using Xunit;

/// <summary>Job 42, the snowman quiz: the base info reply.</summary>
[Collection("client")]
public class SnowManJobTests : ClientProxyTestBase
{
    [Fact]
    public void BaseInfoAtTheFirstQuestionIsInProgress()
    {
        NGAckSnowBaseInfo ack = new NGAckSnowBaseInfo { curquestid = 11000001, status = 0 };
        ack.ques.AddRange(new uint[] { 11000003, 11000001, 11000002 });

        using (NotificationsHeard heard = new NotificationsHeard(Protocol.GS_ACK_SNOW_BASE_INFO))
        {
            Deliver(Protocol.GS_ACK_SNOW_BASE_INFO, ack);
            SnowManProxy snow = Game.GetProxy<SnowManProxy>(SnowManProxy.NAME);
            Assert.Equal((uint)SnowManProxy.eSnowAnswerStatus.AnswerStatus_Doing, snow.SnowBaseInfo.status);
            Assert.Equal(new uint[] { 11000001, 11000002, 11000003 }, snow.SnowBaseInfo.ques.ToArray());
            Assert.False(SnowManProxy.haveAns);
            Assert.Equal(1, heard.Count(Protocol.GS_ACK_SNOW_BASE_INFO));
        }
    }
}
