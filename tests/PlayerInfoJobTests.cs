using SanGuo.Protocol;
using Xunit;

/// <summary>Job 47, player info: the redeem-code reply.</summary>
[Collection("client")]
public class PlayerInfoJobTests : ClientProxyTestBase
{
    [Fact]
    public void RedeemCodeReplyListsTheItemsGiven()
    {
        NGAckActCode ack = new NGAckActCode();
        ack.itemList.Add(new NGTCodeBackItem { tid = 50001, count = 5 });

        using (NotificationsHeard heard = new NotificationsHeard(0xD202))
        {
            Deliver(0xD202, ack);
            PlayerProxy player = Game.GetProxy<PlayerProxy>(PlayerProxy.NAME);
            Assert.Single(player.itemList);
            Assert.Equal(5u, player.itemList[0].count);
            Assert.Equal(1, heard.Count(0xD202));
        }
    }

    [Fact]
    public void UsedRedeemCodeShowsItsMessageInsteadOfItems()
    {
        using (NotificationsHeard heard = new NotificationsHeard(0x110005, 0xD202))
        {
            Deliver(0xD202, null, 0xD203);
            Assert.Equal(1, heard.Count(0x110005));
            Assert.Equal(0, heard.Count(0xD202));
        }
    }
}
