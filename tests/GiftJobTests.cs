using System.Collections.Generic;
using CALNEREN.Custom;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.Protocol;
using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>Job 39, gifts and welfare, from the HUD: a back-to-game login reward is claimed; the welfare reward is claimed; the first charge's "go and pay" is refused while the pay switch is off.</summary>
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
    public void FirstChargeGoToPayIsRefusedWhilePayIsClosed()
    {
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
}

/// <summary>Job 39, gifts and welfare: the sign-in record and the fund status replies.</summary>
[Collection("client")]
public class GiftRecordTests : ClientProxyTestBase
{
    [Fact]
    public void MonthCardRecordReplyFillsTheSignInWindow()
    {
        NGAckActGiftRecord ack = new NGAckActGiftRecord { type = 2, sign_times = 3, Mon = 12, Days = 30, qian = 2 };
        ack.sign.Add(new TRewardRecord { day = 1, status = 1 });

        using (NotificationsHeard heard = new NotificationsHeard(53764))
        {
            Deliver(53764, ack);
            VIPProxy vip = Game.GetProxy<VIPProxy>(VIPProxy.NAME);
            Assert.Single(vip.mListRewardRecord);
            Assert.Equal(2, vip.mQian);
            Assert.Equal(12, VIPProxy.mMon);
            Assert.Equal(1, heard.Count(53764));
        }
    }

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
