using SanGuo.DB;
using SanGuo.Protocol;
using Xunit;

/// <summary>Job 40, promotions: the GMT activity list reply.</summary>
[Collection("client")]
public class PromotionsJobTests : ClientProxyTestBase
{
    [Fact]
    public void ActivityListKeepsRunningEventsAndDropsUnstartedOnes()
    {
        NGAckGMTActiveList ack = new NGAckGMTActiveList();
        ack.Opactlist.Add(new TopActive { activeID = (uint)ToolResult.EnumKeys.TOOLRESULT_LUCKYTURNTABLE, passday = 1, timetag = 0 });
        ack.Opactlist.Add(new TopActive { activeID = (uint)ToolResult.EnumKeys.TOOLRESULT_ACTIVITYSHOP, passday = 0, state = 0 });

        Deliver((int)ClientMsgs.C_MsgGMTActiveList_Ret, ack);

        PromotionsProxy promotions = Game.GetProxy<PromotionsProxy>(PromotionsProxy.NAME);
        Assert.Single(promotions.TopAcTiveData);
        Assert.Equal(PromotionsProxy.PromotionsType.common, promotions.TopAcTiveData[0].Type);
        Assert.Equal((uint)ToolResult.EnumKeys.TOOLRESULT_LUCKYTURNTABLE, promotions.TopAcTiveData[0].m_TopActive.activeID);
    }
}
