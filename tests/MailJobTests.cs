using SanGuo.Protocol;
using Xunit;
using static LoggedInClientFixture;

/// <summary>Mail, from the postman: the list shows the mails, one is read and its items claimed, and it leaves the list;
/// the other, a letter, is read and marked received.</summary>
[Collection("client")]
public class MailJobTests : IClassFixture<LoggedInClientFixture>
{
    [Fact]
    public void MailIsReadAndClaimedAndLeavesTheList()
    {
        BackToCity();
        Tap("procedure_need_postMan");
        PlayerMailWndComponent list = null;
        Assert.True(Until(() => (list = Shown<PlayerMailWndComponent>()) != null && list.wrap.GetComponentsInChildren<PlayerMailItemComponent>().Length == 2));
        PlayerMailItemComponent first = list.wrap.GetComponentsInChildren<PlayerMailItemComponent>()[0];
        Assert.Equal("[b]Zhao Yun", first.senderName.text);
        Assert.Equal("[b]Supplies", first.theme.text);

        list.OnClickUserMailItem(first.gameObject); // the row's click, as the list's wrap hands it on
        PrizeMailItemComponent mail = Shown<PrizeMailItemComponent>();
        Assert.Equal("[b]Take these supplies, my lord.", mail.detail.text);
        Click(mail.receivePrizeBtn.gameObject);

        Assert.True(Until(() => list.wrap.GetComponentsInChildren<PlayerMailItemComponent>().Length == 1));
        Assert.Equal("[b]Liu Bei", list.wrap.GetComponentsInChildren<PlayerMailItemComponent>()[0].senderName.text);

        list.OnClickUserMailItem(list.wrap.GetComponentsInChildren<PlayerMailItemComponent>()[0].gameObject);
        Click(Shown<PrizeMailItemComponent>().receivePrizeBtn.gameObject);
        Assert.True(Until(() => Game.GetProxy<MailProxy>(MailProxy.NAME).mails[2].status == 2)); // the reply names mail 2
        BackToCity();
    }
}

/// <summary>Mail: the read operation reply.</summary>
[Collection("client")]
public class MailReadTests : ClientProxyTestBase
{
    [Fact]
    public void ReadReplyRemovesDeleteOnReadMailAndMarksTheOthersRead()
    {
        MailProxy mail = Game.GetProxy<MailProxy>(MailProxy.NAME);
        mail.mails[201] = new NGTMailEntity { id = 201 };
        mail.mails[202] = new NGTMailEntity { id = 202, tag = (uint)MailProxy.MailTag.eDeleteOnRead };
        NGAckOperateMail ack = new NGAckOperateMail { operation = (uint)MailProxy.MailOperateType.kRead };
        ack.mails.AddRange(new ulong[] { 201, 202 });

        Deliver((int)eProtocolEventID.kProtocol_NGAckOperateMail, ack);

        Assert.Equal(1u, mail.mails[201].status);
        Assert.False(mail.mails.ContainsKey(202));
    }
}
