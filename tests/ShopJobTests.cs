using System.Collections.Generic;
using SanGuo.Protocol;
using Xunit;

/// <summary>Jobs 36-38: shops, the activity shop and the VIP pay switch, each reply delivered as the socket would.</summary>
[Collection("client")]
public class ShopJobTests : ClientProxyTestBase
{
    [Fact]
    public void ActiveShopReplyKeepsKnownItemsLastFirst()
    {
        NGAckActiveShopInfo ack = new NGAckActiveShopInfo { timeOutSeconds = 60 };
        ack.itemList.Add(new NGTActiveShop { itemID = 10001 });
        ack.itemList.Add(new NGTActiveShop { itemID = 424242 }); // not in the item table: dropped
        ack.itemList.Add(new NGTActiveShop { itemID = 20001 });

        List<int> heard = GuildJobTests.HeardBy<ActiveShopWnd>(() => Deliver(55072, ack));

        NGAckActiveShopInfo shop = Game.GetProxy<ActiveShopProxy>(ActiveShopProxy.NAME).mShopInfo;
        Assert.Equal(new uint[] { 20001, 10001 }, shop.itemList.ConvertAll(i => i.itemID).ToArray());
        Assert.Contains(55072, heard);
    }

    [Fact]
    public void ActiveShopErrorReplyKeepsTheOldStock()
    {
        ActiveShopProxy proxy = Game.GetProxy<ActiveShopProxy>(ActiveShopProxy.NAME);
        Deliver(55072, new NGAckActiveShopInfo { timeOutSeconds = 60 }, 3);

        Assert.Null(proxy.mShopInfo);
    }

    [Fact]
    public void PayOpenReplySetsThePaySwitch()
    {
        Deliver(55377, new NGAckPayOpen { status = 1, cdkystatus = 0 });
        Assert.True(VIPProxy.IsOpenPay);

        Deliver(55377, new NGAckPayOpen { status = 0, cdkystatus = 0 });
        Assert.False(VIPProxy.IsOpenPay);
    }

    [Fact]
    public void ShopDataReplyCountsDownAndClampsTheRefreshesLeft()
    {
        // The shop opens after the login data (0x6221), which gives the player's VIP level (0 here: 2 refreshes).
        PlayerBaseInfo me = new PlayerBaseInfo(new NGNtyLoginInitInfo { userID = 1, level = 30, stRecoverTime = new TGameAPStaminaTime() });
        typeof(PlayerProxy).GetField("mPlayerBaseInfo", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(Game.GetProxy<PlayerProxy>(PlayerProxy.NAME), me);
        NGAckShopData ack = new NGAckShopData { nShopType = 1, nTimeOut = 200, nMysteryFreeRefreshUsedCount = 3 };
        ack.unItemList.Add(new NGAckShopItems { unItemID = 10001, nBuyCount = 1 });

        using (NotificationsHeard notes = new NotificationsHeard(48388))
        {
            Deliver(48388, ack);

            MallProxy mall = Game.GetProxy<MallProxy>(MallProxy.NAME);
            Assert.Equal(0, mall.mLessReftimeNum); // 2 allowed, 3 used
            Assert.Equal(7200 - 200, MallProxy.mShopRefTime); // RoleBase 43 less the server's time-out
            Assert.Equal(1u, mall.mShopData[10001].num);
            Assert.True(mall.isRecvData);
            Assert.True(notes.Saw(48388));
        }
    }
}
