using SanGuo.Protocol;
using Xunit;

/// <summary>Jobs 13 and 14, compound and the bag: the replies the compound and bag windows wait for.</summary>
[Collection("client")]
public class BagJobTests : ClientProxyTestBase
{
    [Fact]
    public void CompoundReplyIsAnnounced()
    {
        using (NotificationsHeard heard = new NotificationsHeard((int)NetMsgEnum.Client_Reslut_ComposeItem))
        {
            Deliver((int)NET_ID_DEFINE.ID.AckBagItemCombine, null);

            Assert.Single(heard.Heard);
        }
    }

    [Fact]
    public void UseItemReplyCarriesTheDrops()
    {
        using (NotificationsHeard heard = new NotificationsHeard((int)NetMsgEnum.Client_Reslut_UseItem))
        {
            NGAckUseItem ack = new NGAckUseItem();
            ack.itemDrops.Add(new NGTDrop { tid = 50001, count = 2 });
            Deliver((int)NET_ID_DEFINE.ID.AckBagUseItem, ack);

            NGAckUseItem shown = (NGAckUseItem)Assert.Single(heard.Heard).Body;
            Assert.Equal(50001u, Assert.Single(shown.itemDrops).tid);
        }
    }

    [Fact]
    public void RefusedEquipSellIsNotAnnounced()
    {
        using (NotificationsHeard heard = new NotificationsHeard((int)NetMsgEnum.Client_Public_EquipSell))
        {
            Deliver((int)NET_ID_DEFINE.ID.AckEquipSell, null, 1);

            Assert.Empty(heard.Heard);
        }
    }
}
