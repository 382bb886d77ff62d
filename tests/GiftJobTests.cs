using System.Collections.Generic;
using CALNEREN.Custom;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.Protocol;
using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>Gifts and welfare, from the HUD and the chat panel: a back-to-game login reward is claimed; the welfare reward is claimed; a level gift is claimed; a daily sign-in day is claimed, a missed one caught up, a claimed VIP-double day leads to the VIP window, the month's hero shows its detail; the daily top-up row's and the first charge's "go and pay" are refused while the pay switch is off.</summary>
[Collection("client")]
public class GiftJobTests : IClassFixture<LoggedInClientFixture>
{
    private readonly LoggedInClientFixture client;
    public GiftJobTests(LoggedInClientFixture client) { this.client = client; }

    [Fact]
    public void BackToGameLoginRewardIsClaimed()
    {
        ClickBound("OnClickBackRewardBtn");
        HRSceneBackGiftWndComponent wnd = null;
        Assert.True(Until(() => (wnd = Shown<HRSceneBackGiftWndComponent>()) != null && wnd.proxy != null && wnd.proxy.mNGAckBackGift != null), "the back-to-game gifts come");
        Click(wnd.transform.Find("PanelBg/Typ1").gameObject);
        Transform first = null;
        Assert.True(Until(() => (first = wnd.mWrap.transform.Find("Row0")).Find("btnGet").gameObject.activeSelf), "the first login's reward can be claimed");
        Assert.Equal(string.Format(Game.GetLanguageByKey("BackRewardUI100006"), 1), first.Find("Text").GetComponent<UILabel>().text);
        Assert.False(wnd.mWrap.transform.Find("1/btnGet").gameObject.activeSelf);

        Click(first.Find("btnGet").gameObject);
        Assert.True(Until(() => client.ServerLog().Contains("0xD014 -> 0xD015") && first.Find("btnHasGet").gameObject.activeSelf), "the reward shows claimed");
        Click(wnd.transform.Find("PanelBg/CloseBtn").gameObject);
        Assert.True(Until(() => Shown<HRSceneBackGiftWndComponent>() == null && Shown<MainSceneWndComponent>() != null), "its close shuts the window");
        BackToCity();
    }

    [Fact]
    public void WelfareRewardIsClaimedAndTheDaysLeftGoDown()
    {
        ClickBound("OnClickWareFare");
        WareFareWndComponent wnd = null;
        Assert.True(Until(() => (wnd = Shown<WareFareWndComponent>()) != null), "the welfare window opens");
        Assert.Equal("[b]29/30", wnd.rewardProgressBar.progressLabel.text);

        using (NotificationsHeard notice = new NotificationsHeard(MsgID.MsgID_Message))
        {
            Click(wnd.getRewardBtn.gameObject);
            Assert.True(Until(() => wnd.hasGetReardSprite.gameObject.activeSelf), "the claim is answered and shown");
            Assert.Equal("[b]28/30", wnd.rewardProgressBar.progressLabel.text);
            Assert.Equal(Game.GetLanguageByKey("WareFare008", 100), notice.Last(MsgID.MsgID_Message).Body);
        }
        Assert.Contains("0xD858 -> 0xD859", client.ServerLog());
        BackToCity();
    }

    [Fact]
    public void DailyTopUpAndFirstChargeGoToPayAreRefusedWhilePayIsClosed()
    {
        // the daily top-up tab of the welfare window (once the chat panel's gift records are in), its first row not yet paid
        ChatPanelsGiftRecordsCome();
        ClickBound("OnClickOpentTGift2");
        HRSceneGiftWndComponent gift = null;
        Transform topUpTab = null;
        // the window wires its tabs when it starts, and shows the top-up tab once the records are in
        Assert.True(Until(() => (gift = Shown<HRSceneGiftWndComponent>()) != null && UIEventListener.Get((topUpTab = gift.transform.Find("PanelBg/WindegetBg/GameObject1/Typ3")).gameObject).onClick != null && topUpTab.gameObject.activeSelf && Answered()), "the welfare tabs come with the gift records");
        Click(topUpTab.gameObject);
        Transform buyAn = null;
        Assert.True(Until(() => (buyAn = gift.mGameObjectItems.transform.Find("0/BuyAn")).gameObject.activeInHierarchy), "the first tier shows its \"go and pay\"");
        using (NotificationsHeard notice = new NotificationsHeard(GameCommand.SHOW_ERRORCODESTRINGTIPS))
        {
            Click(buyAn.gameObject);
            Assert.Equal(Game.GetLanguageByKey("ErrorTestcode000001"), notice.Last(GameCommand.SHOW_ERRORCODESTRINGTIPS).Body);
        }
        Assert.Null(Shown<HRSceneVIPWndComponent>());
        VIPProxy.mPanelRechargeSign = false;
        BackToCity();

        ClickBound("OnClickFirstCharge");
        HRSceneFirstWndComponent wnd = null;
        Assert.True(Until(() => (wnd = Shown<HRSceneFirstWndComponent>()) != null), "the first-charge window opens");

        using (NotificationsHeard notice = new NotificationsHeard(GameCommand.SHOW_ERRORCODESTRINGTIPS))
        {
            Click(wnd.transform.Find("Yes1").gameObject);
            Player.Run(10);
            Assert.Equal(Game.GetLanguageByKey("ErrorTestcode000001"), notice.Last(GameCommand.SHOW_ERRORCODESTRINGTIPS).Body);
        }
        Assert.Null(Shown<HRSceneVIPWndComponent>());
        VIPProxy.mPanelRechargeSign = false;
        BackToCity();
    }

    [Fact]
    public void LevelGiftIsClaimedFromTheChatPanelsWelfareButton()
    {
        ChatPanelsGiftRecordsCome();
        ClickBound("OnClickOpentTGift2");
        HRSceneGiftWndComponent wnd = null;
        // the fund's reply shows the tabs; the record's, after it, shows the first tab again: wait for every reply
        Assert.True(Until(() => (wnd = Shown<HRSceneGiftWndComponent>()) != null && wnd.transform.Find("PanelBg/WindegetBg/GameObject1/Typ/Tips").GetComponent<UILabel>().text == Game.GetLanguageByKey("LingKai1015051") && Answered()), "the welfare tabs come with the level gift record");
        Click(wnd.transform.Find("PanelBg/WindegetBg/GameObject1/Typ2").gameObject);
        Transform level10 = wnd.mGameObjectItems.transform.Find("0"), level20 = wnd.mGameObjectItems.transform.Find("1");
        Assert.Equal(string.Format(Game.GetLanguageByKey("LingKai1015046"), 10), level10.Find("Text").GetComponent<UILabel>().text);
        Assert.True(level10.Find("Buy/Spr").gameObject.activeSelf);
        Assert.True(level20.Find("Buy/Label").gameObject.activeSelf);

        Click(level10.Find("Buy").gameObject);
        Assert.True(Until(() => client.ServerLog().Contains("0xD20B -> 0xD20C") && level10.Find("Buy/Label").gameObject.activeSelf), "the level 10 gift shows claimed");
        Assert.False(level10.Find("Buy/Spr").gameObject.activeSelf);
        Click(wnd.transform.Find("PanelBg/CloseBtn").gameObject);
        Assert.True(Until(() => Shown<HRSceneGiftWndComponent>() == null && Shown<MainSceneWndComponent>() != null), "its close shuts the window");
        BackToCity();
    }

    [Fact]
    public void DailySignInDayIsClaimedAndAMissedDayCaughtUpFromTheChatPanelsDailyGiftButton()
    {
        HRSceneGiftWndComponent wnd = OpenSignIn();
        Assert.Equal(3, wnd.mGameObjectItems1.maxNum);
        Transform day1 = wnd.mGameObjectItems1.transform.Find("0"), day3 = wnd.mGameObjectItems1.transform.Find("2");
        Assert.True(day1.Find("An1").gameObject.activeSelf);
        Assert.False(day3.Find("Buy").GetComponent<BoxCollider>().enabled);

        Press(day1.Find("Buy").gameObject);
        Assert.True(Until(() => client.ServerLog().Contains("0xD205 -> 0xD206") && day1.Find("An").gameObject.activeSelf), "day 1 shows claimed");
        Assert.False(day1.Find("Buy").GetComponent<BoxCollider>().enabled);

        // day 3, after the 2 signed days, is caught up with VIP 0's one catch-up (20 diamonds), then claimed
        Press(day3.Find("An2").gameObject);
        Transform panel = wnd.transform.Find("FBI1");
        Assert.Equal(string.Format(Game.GetLanguageByKey("LingKai1015028"), 1, 1), panel.Find("Text").GetComponent<UILabel>().text);
        Assert.Equal(string.Format(Game.GetLanguageByKey("LingKai1015029"), 20), panel.Find("Text1").GetComponent<UILabel>().text);
        Press(panel.Find("Btn1").gameObject);
        Assert.True(Until(() => client.ServerLog().Contains("0xD207 -> 0xD208")), "the catch-up is asked for");
        Press(day3.Find("Buy").gameObject);
        Assert.True(Until(() => day3.Find("An").gameObject.activeSelf), "day 3 shows claimed");
        Press(wnd.transform.Find("PanelBg/CloseBtn").gameObject); // the same close in the sign-in layout
        Assert.True(Until(() => Shown<HRSceneGiftWndComponent>() == null && Shown<MainSceneWndComponent>() != null), "its close shuts the window");
        BackToCity();
    }

    [Fact]
    public void ClaimedVipDoubleDayAsksForATopUpAndOpensTheVipWindow()
    {
        Transform day2 = OpenSignIn().mGameObjectItems1.transform.Find("1");
        Assert.Equal(string.Format(Game.GetLanguageByKey("SignUI0008"), 1), day2.Find("Tips1").GetComponent<UILabel>().text);
        Press(day2.Find("Buy").gameObject);
        Assert.True(Until(() => day2.Find("IcoAn123").gameObject.activeInHierarchy), "the claimed day offers its VIP double");
        Press(day2.Find("IcoAn123").gameObject);
        HRSceneTipConfirmationWndComponent confirm = null;
        Assert.True(Until(() => (confirm = Shown<HRSceneTipConfirmationWndComponent>()) != null && confirm.transform.Find("Text").GetComponent<UILabel>().text.EndsWith(Game.GetLanguageByKey("LingKai1015049"))), "it asks to top up");
        Press(confirm.transform.Find("Btn1").gameObject);
        Assert.True(Until(() => Shown<HRSceneVIPWndComponent>() != null && Shown<HRSceneGiftWndComponent>() == null), "the VIP window opens in its place");
        BackToCity();
    }

    [Fact]
    public void MonthsHeroShowsItsDetail()
    {
        Press(OpenSignIn().transform.Find("PanelBg/WindegetBg/GameObject2/BtnDetail").gameObject);
        UI_HeroDetailed detail = null;
        Assert.True(Until(() => (detail = ((HeroDetailedWnd)Game.GetUIManager().GetWnd(HeroDetailedWnd.NAME))?.mHeroFragmentData) != null), "the detail opens");
        Assert.Contains(Game.GetLanguageByKey(SanGuo.DB.DBStore.instance.getHero(1001).DesID), detail.tips.text);
        BackToCity();
    }

    /// <summary>The daily sign-in from the chat panel's daily gift, once its month's days have come.</summary>
    private static HRSceneGiftWndComponent OpenSignIn()
    {
        ChatPanelsGiftRecordsCome();
        ClickBound("OnClickOpentTGift1");
        HRSceneGiftWndComponent wnd = null;
        Assert.True(Until(() => (wnd = Shown<HRSceneGiftWndComponent>()) != null && wnd.transform.Find("PanelBg/WindegetBg/GameObject2/Tips2").GetComponent<UILabel>().text == string.Format(Game.GetLanguageByKey("SignUI0001"), 1)), "the month's days come with the gift record");
        return wnd;
    }

    /// <summary>The chat panel asks for both gift records when the main window opens (type 0, then 1 with the level gifts
    /// and the fund), so after each BackToCity: a reply still on its way sets the record type the gift window opens with,
    /// or shows the welfare window's first tab again. Waits for the panel's gift sign and for every reply.</summary>
    private static void ChatPanelsGiftRecordsCome()
    {
        HRSceneChatWndComponent chat = Shown<MainSceneWndComponent>().ChatWndComponent;
        Assert.True(Until(() => (bool)typeof(HRSceneChatWndComponent).GetField("GiftSign", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(chat) && Answered()), "the chat panel's gift records come");
    }

    /// <summary>Every request the client keeps until its reply comes (NetManager's pending ones) has its reply.</summary>
    private static bool Answered()
    {
        return ((System.Collections.IDictionary)typeof(NetManager).GetField("reqMsgDic", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Game.GetNetManager())).Count == 0;
    }
}

/// <summary>Gifts and welfare: the fund status reply.</summary>
[Collection("client")]
public class GiftRecordTests : ClientProxyTestBase
{
    [Fact]
    public void FundStatusWithAClaimableLevelLightsTheFundEntry()
    {
        NGAckFundStatus ack = new NGAckFundStatus { status = 1 };
        ack.rewards.Add(new STFundReward { level = 10, status = 2 });
        ack.rewards.Add(new STFundReward { level = 20, status = 1 });

        Deliver(53782, ack);

        VIPProxy vip = Game.GetProxy<VIPProxy>(VIPProxy.NAME);
        Assert.True(vip.isBuyFund);
        Assert.True(vip.act4);
        Assert.Equal(2, vip.mListFundStatus.Count);
    }
}

/// <summary>Gifts and welfare once the forced guide is done (windows push back-key handlers only then): the welfare window closed by a tap
/// on its background takes its back-key handler along.</summary>
[Collection("client")]
public class WareFareBackKeyTests : IClassFixture<LoggedInClientFixture>
{
    [Fact]
    public void BackgroundTapLeavesNoBackKeyHandlerBehind()
    {
        System.Collections.ICollection handlers = BackKeyHandlersWithoutTheGuide();
        int before = handlers.Count;
        ClickBound("OnClickWareFare");
        WareFareWndComponent wnd = null;
        Assert.True(Until(() => (wnd = Shown<WareFareWndComponent>()) != null && handlers.Count == before + 1), "the welfare window opens with its back-key handler");
        Click(wnd.bgSprite.gameObject);
        Assert.True(Until(() => Shown<WareFareWndComponent>() == null), "the background tap closes it");
        Assert.Equal(before, handlers.Count);
        BackToCity();
    }
}
