using SanGuo.Protocol;
using Xunit;

/// <summary>Job 11, the role skill tree: a reset reply counts only for the branch the window shows.</summary>
[Collection("client")]
public class SkillTreeJobTests : ClientProxyTestBase
{
    [Fact]
    public void ResetReplyForTheShownBranchIsAnnounced()
    {
        using (NotificationsHeard heard = new NotificationsHeard(ProtoID.GS_ACK_REQ_RESET_ROLE_SKILL))
        {
            Deliver((int)NET_ID_DEFINE.ID.AckResetRoleSkills, new NGReqAckSkillShare { giftType = (byte)SkillTreeProxy.giftType });

            Assert.Single(heard.Heard);
        }
    }

    [Fact]
    public void ResetReplyForAnotherBranchIsIgnored()
    {
        using (NotificationsHeard heard = new NotificationsHeard(ProtoID.GS_ACK_REQ_RESET_ROLE_SKILL))
        {
            Deliver((int)NET_ID_DEFINE.ID.AckResetRoleSkills, new NGReqAckSkillShare { giftType = (byte)(SkillTreeProxy.giftType + 1) });

            Assert.Empty(heard.Heard);
        }
    }
}
