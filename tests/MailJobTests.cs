using SanGuo.Protocol;
using Xunit;

/// <summary>Job 43, mail: the mail bodies and the read operation replies.</summary>
[Collection("client")]
public class MailJobTests : ClientProxyTestBase
{
    [Fact]
    public void MailInfoReplyStoresMailsButNotTemplates()
    {
        NGAckMailInfo ack = new NGAckMailInfo();
        ack.mails.Add(new NGTMailEntity { id = 101, status = 0, info = new byte[0] });
        ack.mails.Add(new NGTMailEntity { id = 102, status = 0x04, info = new byte[0] });

        using (NotificationsHeard heard = new NotificationsHeard((int)eProtocolEventID.kProtocol_NGAckMailInfo))
        {
            Deliver((int)eProtocolEventID.kProtocol_NGAckMailInfo, ack);
            MailProxy mail = Game.GetProxy<MailProxy>(MailProxy.NAME);
            Assert.Single(mail.mails);
            Assert.True(mail.mails.ContainsKey(101));
            Assert.Equal(1, heard.Count((int)eProtocolEventID.kProtocol_NGAckMailInfo));
        }
    }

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
