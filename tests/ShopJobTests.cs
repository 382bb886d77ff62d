/*
 * Tests the shops at two levels. ShopJobTests hands single replies to the proxies as the socket
 * would and reads their fields. ShopBuyTests, GuildShopTests and ShopLowLevelTests drive a
 * logged-in client's windows, waiting on label texts and on request/reply pairs in the server log.
 * Window tests open a shop from its building tap or a bound button and find goods under the grid's
 * Row/Item cell. They end with BackToCity, so the shared client is left in the city for the next
 * test.
 */
using UnityEngine;
using static LoggedInClientFixture;
using SanGuo.Protocol;
using Xunit;

/// <summary>The shops' refresh count, the activity shop's error reply and the VIP pay switch, each reply delivered as the socket would.</summary>
[Collection("client")]
public class ShopJobTests : ClientProxyTestBase
{
    [Fact]
    public void ActiveShopErrorReplyKeepsTheOldStock()
    {
        ActiveShopProxy proxy = Game.GetProxy<ActiveShopProxy>(ActiveShopProxy.NAME);
        // Unlike the other deliveries, this one passes a third argument, 3. The proxy's mShopInfo
        // must still be unset afterwards.
        Deliver(55072, new NGAckActiveShopInfo { timeOutSeconds = 60 }, 3);

        Assert.Null(proxy.mShopInfo);
    }

    [Fact]
    public void PayOpenReplySetsThePaySwitch()
    {
        // IsOpenPay is static and follows the latest reply: status 1 turns it on and status 0
        // turns it off, with cdkystatus 0 both times.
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
        // The base info is written into PlayerProxy's private field, so the shop reply can read
        // the VIP level without a login.
        typeof(PlayerProxy).GetField("mPlayerBaseInfo", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(Game.GetProxy<PlayerProxy>(PlayerProxy.NAME), me);
        // nTimeOut 200 and a used count of 3 produce the two values checked below.
        NGAckShopData ack = new NGAckShopData { nShopType = 1, nTimeOut = 200, nMysteryFreeRefreshUsedCount = 3 };
        ack.unItemList.Add(new NGAckShopItems { unItemID = 10201, nBuyCount = 1 });

        Deliver(48388, ack);

        // The refreshes left would be 2 - 3 = -1, and the proxy keeps it at 0.
        MallProxy mall = Game.GetProxy<MallProxy>(MallProxy.NAME);
        Assert.Equal(0, mall.mLessReftimeNum); // 2 allowed, 3 used
        Assert.Equal(7200 - 200, MallProxy.mShopRefTime); // RoleBase 43 less the server's time-out
    }
}

/// <summary>Shops: from the shop building, the goods show, one is bought and the list shows one fewer left; the
/// mystic shop's list is refreshed; the special shop's goods show, both are bought and it is refreshed at its prices. The activity shop (HUD
/// button while activity 40001 is open): its goods show and one is bought.</summary>
[Collection("client")]
public class ShopBuyTests : IClassFixture<LoggedInClientFixture>
{
    private readonly LoggedInClientFixture client;
    public ShopBuyTests(LoggedInClientFixture client) { this.client = client; }

    [Fact]
    public void GoodsShowAndOneIsBought()
    {
        // The first goods cell is waited for until it is active, not only found.
        Tap("procedure_need_shop");
        HRSceneShopWndComponent wnd = null;
        Transform item = null;
        // The assignments inside the lambda keep the window and the cell for the checks after the
        // wait.
        Assert.True(Until(() => (wnd = Shown<HRSceneShopWndComponent>()) != null && (item = wnd.mGameObjectItems.transform.Find("Row/Item")).gameObject.activeInHierarchy), "the diamond shop's goods show");
        Assert.Equal("[009eff][b]" + Game.GetLanguageByKey("ItemName10201") + "[-]", item.Find("Icon/Label").GetComponent<UILabel>().text);
        Assert.Equal("[b]100", item.Find("Gold/Gold").GetComponent<UILabel>().text);
        // ShopUI00000015 formatted with 5 is the count-left text. After the buy, the same text
        // formatted with 4 is expected.
        Assert.Equal("[b]" + string.Format(Game.GetLanguageByKey("ShopUI00000015"), 5), item.Find("Gold/Text").GetComponent<UILabel>().text);

        Click(item.Find("Buy").gameObject);
        Assert.True(Until(() => wnd.mPanelBuy.activeInHierarchy), "the buy panel shows");
        Click(wnd.mPanelBuy.transform.Find("Yes").gameObject);
        // Waits for both the logged pair 0xBD01 -> 0xBD02 and the count text dropping to 4.
        // EndsWith lets the label keep its [b] prefix.
        Assert.True(Until(() => client.ServerLog().Contains("0xBD01 -> 0xBD02") && item.Find("Gold/Text").GetComponent<UILabel>().text.EndsWith(string.Format(Game.GetLanguageByKey("ShopUI00000015"), 4))), "the bought goods show one fewer left");
        Click(wnd.transform.Find("CloseBtn").gameObject);
        // Closing must leave the main window showing with no shop over it.
        Assert.True(Until(() => Shown<HRSceneShopWndComponent>() == null && Shown<MainSceneWndComponent>() != null), "the shop's close closes it over the main window");
        BackToCity();
    }

    [Fact]
    public void MysticShopShowsItsGoodsAndIsRefreshed()
    {
        Tap("procedure_need_shop");
        HRSceneShopWndComponent wnd = null;
        Assert.True(Until(() => (wnd = Shown<HRSceneShopWndComponent>()) != null && wnd.mGameObjectItems.transform.Find("Row/Item").gameObject.activeInHierarchy), "the diamond shop shows");
        // BtnSign2 switches this same window to the mystic shop. The cell is looked up again
        // afterwards, and the wait holds until it shows the mystic price of 50.
        Click(wnd.transform.Find("PanelBuy/BtnSign2").gameObject);
        Transform item = wnd.mGameObjectItems.transform.Find("Row/Item");
        UILabel refresh = wnd.mRefresh.transform.Find("Label").GetComponent<UILabel>();
        // ShopUI00000012 formatted with 20 is the first refresh's price. After one refresh it is
        // formatted with 50.
        Assert.True(Until(() => item.Find("Gold/Gold").GetComponent<UILabel>().text == "[b]50" && refresh.text == string.Format(Game.GetLanguageByKey("ShopUI00000012"), 20)), "the mystic shop's goods and the first refresh's price show");

        Click(wnd.mRefresh);
        Assert.True(Until(() => client.ServerLog().Contains("0xBD05 -> 0xBD06") && refresh.text == string.Format(Game.GetLanguageByKey("ShopUI00000012"), 50)), "the list is refreshed and the next refresh's price shows");
        // mHaveReftimeNum counts the refreshes taken, which is 1 after this one.
        Assert.Equal(1, Game.GetProxy<MallProxy>(MallProxy.NAME).mHaveReftimeNum);
        Click(wnd.transform.Find("CloseBtn").gameObject);
        Assert.True(Until(() => Shown<HRSceneShopWndComponent>() == null && Shown<MainSceneWndComponent>() != null), "the shop's close closes it over the main window");
        BackToCity();
    }

    [Fact]
    public void ActiveShopGoodsShowLastFirstAndOneIsBought()
    {
        // The activity shop opens from its bound HUD handler, not from a building tap.
        ClickBound("OnClickActiveShopBtn");
        ActiveShopWndComponent wnd = null;
        ActiveShopItem first = null;
        // The first cell must cost 90 because the window lists the server's goods last first.
        Assert.True(Until(() => (wnd = Shown<ActiveShopWndComponent>()) != null && (first = wnd.wrap.transform.Find("Row/Item").GetComponent<ActiveShopItem>()).m_costNow.text == "[b]90"), "the activity shop's goods show, the server's last first");
        // ActivityShop00009 formatted with 3 is the first goods' count, and it drops to 2 after
        // the buy.
        Assert.Equal(string.Format(Game.GetLanguageByKey("ActivityShop00009"), 3), first.m_tag.text);

        Click(first.gameObject);
        Assert.True(Until(() => wnd.m_activeShopBuyWnd.activeInHierarchy), "the buy panel shows");
        Click(wnd.m_activeShopBuyWnd.GetComponent<ActiveShopBuyWnd>().m_sureBuy);
        Assert.True(Until(() => client.ServerLog().Contains("0xD721 -> 0xD722") && first.m_tag.text == string.Format(Game.GetLanguageByKey("ActivityShop00009"), 2)), "the bought goods show one fewer for the player");
        BackToCity();
    }

    [Fact]
    public void SpecialShopSellsBothGoodsAndIsRefreshed()
    {
        // The tap then plays the shop keeper's pose: MajorCityClick.SpecialShopNPC is the main-city scene's, not written.
        try { Tap("procedure_need_SpecialShop"); } catch (System.NullReferenceException) { }
        HRSceneShopSpecialWndComponent wnd = null;
        Transform row = null;
        // The window copies its cell "Item" into "Item0" once the list is in (a Find of a missing cell would make a blank one).
        Assert.True(Until(() => (wnd = Shown<HRSceneShopSpecialWndComponent>()) != null && (row = wnd.mGameObjectItems.transform.Find("Row")).childCount > 1 && row.GetChild(1).Find("Gold/Gold").GetComponent<UILabel>().text == "[b]60"), "the special shop's goods show");
        for (int i = 0; i < 2; i++) // the fragment 20001, then the plain item 10201
        {
            // Each pass takes its cell by index. Both cells must show 2 left after their own buy.
            Transform item = row.GetChild(i);
            Click(item.Find("Buy").gameObject);
            Assert.True(Until(() => wnd.mPanelBuy.activeInHierarchy), item.name + " opens the buy panel");
            Click(wnd.mPanelBuy.transform.Find("Yes").gameObject);
            Assert.True(Until(() => item.Find("Gold/Text").GetComponent<UILabel>().text == "[b]" + string.Format(Game.GetLanguageByKey("ShopUI00000015"), 2)), item.name + " shows one fewer left");
        }

        // SpeRefCost: the first refresh costs 30, the second 60.
        Click(wnd.mRefresh);
        // The confirmation text ends with LingKai1015061 formatted with 30, 2, 2 here and with 60,
        // 1, 2 for the second refresh. AskText gives an empty string while no confirmation is
        // shown, so the wait simply continues.
        Assert.True(Until(() => AskText().EndsWith(string.Format(Game.GetLanguageByKey("LingKai1015061"), 30, 2, 2))), "the first refresh's price shows");
        // Btn1 of the confirmation takes the refresh, and the logged pair 0xBD0F -> 0xBD10 then
        // shows it went through.
        Click(Shown<HRSceneTipConfirmationWndComponent>().transform.Find("Btn1").gameObject);
        Assert.True(Until(() => client.ServerLog().Contains("0xBD0F -> 0xBD10")), "the refresh is taken");
        Click(wnd.mRefresh);
        Assert.True(Until(() => AskText().EndsWith(string.Format(Game.GetLanguageByKey("LingKai1015061"), 60, 1, 2))), "the next refresh's price shows");
        Click(wnd.transform.Find("CloseBtn").gameObject);
        Assert.True(Until(() => Shown<HRSceneShopSpecialWndComponent>() == null && Shown<MainSceneWndComponent>() != null), "the shop's close closes it over the main window");
        BackToCity();
    }

    private static string AskText()
    {
        HRSceneTipConfirmationWndComponent ask = Shown<HRSceneTipConfirmationWndComponent>();
        // While no confirmation is shown, an empty string comes back, so EndsWith inside Until
        // never gets a null.
        return ask == null ? "" : ask.transform.Find("Text").GetComponent<UILabel>().text;
    }
}

/// <summary>The guild shop from the guild lobby: its goods show at their guild-coin price, and one is bought.</summary>
[Collection("client")]
public class GuildShopTests : IClassFixture<GuildMemberClient>
{
    [Fact]
    public void GuildShopGoodsShowAndOneIsBought()
    {
        // The guild building opens the guild lobby first. The shop is reached from there through
        // its MSGGuildShop handler.
        Tap("procedure_need_armyGroup");
        Assert.True(Until(() => Shown<NewGuildPreLobbyComponent>() != null));
        ClickBound("MSGGuildShop");
        HRSceneShopWndComponent wnd = null;
        Transform item = null;
        Assert.True(Until(() => (wnd = Shown<HRSceneShopWndComponent>()) != null && (item = wnd.mGameObjectItems.transform.Find("Row/Item")).gameObject.activeInHierarchy), "the guild shop's goods show");
        // Guild-shop goods are priced in guild coin, 50 for this one.
        Assert.Equal("[b]50", item.Find("Gold/Gold").GetComponent<UILabel>().text);

        Click(item.Find("Buy").gameObject);
        Click(wnd.mPanelBuy.transform.Find("Yes").gameObject);
        Assert.True(Until(() => item.Find("Gold/Text").GetComponent<UILabel>().text.EndsWith(string.Format(Game.GetLanguageByKey("ShopUI00000015"), 4))), "the bought goods show one fewer left");
        Click(wnd.transform.Find("CloseBtn").gameObject);
        // Closing here returns to the guild lobby, not the main window.
        Assert.True(Until(() => Shown<HRSceneShopWndComponent>() == null && Shown<NewGuildPreLobbyComponent>() != null), "the shop's close closes it over the guild lobby");
        BackToCity();
    }
}

/// <summary>Shops: below the shop's level the building only tells the level it opens at.</summary>
[Collection("client")]
public class ShopLowLevelTests : IClassFixture<ShopLowLevelTests.NewRole>
{
    /// <summary>
    /// Its login push sets level 5, below the shop's opening level, and being its own fixture type
    /// gives these tests a client separate from LoggedInClientFixture's.
    /// </summary>
    public class NewRole : LoggedInClientFixture
    {
        public NewRole() : base("NGNtyLoginInitInfo {\"level\":5}") { }
    }

    private readonly NewRole client;
    public ShopLowLevelTests(NewRole client) { this.client = client; }

    [Fact]
    public void ShopBelowItsLevelShowsTheTip()
    {
        Tap("procedure_need_shop");
        TextTipsComponent tip = null;
        Assert.True(Until(() => (tip = Shown<TextTipsComponent>()) != null), "the tip shows");
        // The tip is matched as literal text, not through a language key.
        Assert.Equal("商店8级开放", tip.contentLabel.text);
        Assert.Null(Shown<HRSceneShopWndComponent>());
        // The refusal stays in the client: the server log holds no 0xBD03 entry.
        Assert.DoesNotContain("0xBD03", client.ServerLog());
    }
}
