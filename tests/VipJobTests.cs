/*
 * Each test opens the VIP window from a HUD binding, waits with Until for the window and its
 * 16-entry list, reads labels through paths under the list, clicks buttons, then checks the
 * fixture's server log for requests and their replies before returning to the city. VipJobTests
 * runs on the fixture's default data. VipPayOpenTests builds its fixture with override lines that
 * switch pay on and make the role VIP 1. The recharge test points VIPProxy's file path at a fresh
 * temp name and restores it in finally, so the bill it writes neither touches nor reads an earlier
 * run's file.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>VIP, from the HUD: the VIP levels and their gifts show, the role's own level's gift is claimed, and
/// the gift of a level above the role's is refused with its message.</summary>
[Collection("client")]
public class VipJobTests : IClassFixture<LoggedInClientFixture>
{
    /// <summary>
    /// Kept for ServerLog; under IClassFixture one instance is shared by both tests of the class,
    /// so state left by one test is seen by the next.
    /// </summary>
    private readonly LoggedInClientFixture client;
    public VipJobTests(LoggedInClientFixture client) { this.client = client; }

    /// <summary>
    /// Paths resolve under wnd.VIPShow, not the window root, so "1/..." and "Row0/..." name rows of
    /// the list; a wrong path fails with a NullReferenceException, since Find returns null.
    /// </summary>
    internal static string Text(HRSceneVIPWndComponent wnd, string path) { return wnd.VIPShow.transform.Find(path).GetComponent<UILabel>().text; }

    [Fact]
    public void VipGiftIsClaimedAndOneAboveTheRoleIsRefused()
    {
        ClickBound("OnClickOpentTVIP");
        HRSceneVIPWndComponent wnd = null;
        // The lambda's assignment captures the window for later lines, and maxNum reaching 16 is
        // taken as the list having loaded.
        Assert.True(Until(() => (wnd = Shown<HRSceneVIPWndComponent>()) != null && wnd.VIPShow.maxNum == 16), "the VIP window gets its gift list");
        Assert.Equal("[b]0/100", wnd.mLabelTip3.text);
        Assert.Equal(string.Format(Game.GetLanguageByKey("VipUI00000006"), 1).Replace("VIP", string.Empty), Text(wnd, "1/Side3/TextTip"));
        Assert.Equal("10202", Text(wnd, "Row0/Side4/Icon2"));

        // For this role, row 1's Buy1 is hidden and Buy1An shows in its place, so the click below
        // goes to Buy1An.
        GameObject above = wnd.VIPShow.transform.Find("1/Side4/Buy1An").gameObject;
        Assert.False(wnd.VIPShow.transform.Find("1/Side4/Buy1").gameObject.activeInHierarchy);
        Assert.True(above.activeInHierarchy);
        Assert.Equal(string.Format(Game.GetLanguageByKey("VipUI00000016"), 1), Text(wnd, "1/Side2/Buy1An1/Label"));
        Click(above);
        // Ten frames give any claim request time to reach the log before checking that 0xC201 is
        // absent.
        Player.Run(10);
        Assert.DoesNotContain("0xC201", client.ServerLog());

        Assert.Equal(Game.GetLanguageByKey("VipUI00000013"), Text(wnd, "Row0/Side4/Buy1/Label"));
        Click(wnd.VIPShow.transform.Find("Row0/Side4/Buy1").gameObject);
        // The claimed label carries the colour prefix "[148500]" ahead of the language text, so
        // both parts must match.
        Assert.True(Until(() => Text(wnd, "Row0/Side4/Buy1An1/Label") == "[148500]" + Game.GetLanguageByKey("VipUI00000014")), "the claim is answered and shown");
        Assert.Contains("0xC201 -> 0xC202", client.ServerLog());
        Click(wnd.transform.Find("CloseBtn").gameObject);
        Assert.True(Until(() => Shown<HRSceneVIPWndComponent>() == null && Shown<MainSceneWndComponent>() != null), "its close shuts the window");
        BackToCity();
    }

    [Fact]
    public void DailyGiftIsClaimedFromItsButton()
    {
        ClickBound("OnClickOpentTVIP");
        HRSceneVIPWndComponent wnd = null;
        Assert.True(Until(() => (wnd = Shown<HRSceneVIPWndComponent>()) != null && wnd.VIPShow.maxNum == 16));
        Click(wnd.VIPShow.transform.Find("Row0/Side1/GetDayGift").gameObject);
        Assert.True(Until(() => client.ServerLog().Contains("0xC203 -> 0xC204")), "the daily gift is asked for");
        // The expected pop text is the language entry formatted with 0.
        Assert.True(Until(() => Shown<ErrorCodeWndComponent>().popTexts.Contains(string.Format(Game.GetLanguageByKey("VipError10000003"), 0))), "its claim is shown");
        BackToCity();
    }
}

/// <summary>VIP with the pay switch on (this class's own data) for a VIP 1 role: level 1's gift is claimed as level 1
/// (the list's rows are named by their index), the recharge page opens and goes back to the levels, and buying a
/// recharge item asks the pay server for an order and hands it to the SDK, which answers unpaid: no diamonds come and the pending-order check keeps the order.</summary>
[Collection("client")]
public class VipPayOpenTests : IClassFixture<VipPayOpenTests.PayOpen>
{
    public class PayOpen : LoggedInClientFixture
    {
        /// <summary>
        /// Each argument is one override line: a message name followed by JSON fields for it.
        /// </summary>
        public PayOpen() : base("NGAckPayOpen {\"status\":1}", "NGNtyLoginInitInfo {\"vipLevel\":1}") { }
    }

    private readonly PayOpen client;
    public VipPayOpenTests(PayOpen client) { this.client = client; }
    private static string Text(HRSceneVIPWndComponent wnd, string path) { return VipJobTests.Text(wnd, path); }

    [Fact]
    public void GiftOfLevelOneIsClaimedAsLevelOne()
    {
        ClickBound("OnClickOpentTVIP");
        HRSceneVIPWndComponent wnd = null;
        // The extra condition waits until row 1's button reads as claimable, which holds once the
        // VIP 1 data has arrived.
        Assert.True(Until(() => (wnd = Shown<HRSceneVIPWndComponent>()) != null && wnd.VIPShow.maxNum == 16 && Text(wnd, "1/Side4/Buy1/Label") == Game.GetLanguageByKey("VipUI00000013")), "level 1's gift can be claimed");
        Click(wnd.VIPShow.transform.Find("1/Side4/Buy1").gameObject);
        Assert.True(Until(() => Text(wnd, "1/Side4/Buy1An1/Label") == "[148500]" + Game.GetLanguageByKey("VipUI00000014")), "level 1's gift shows claimed");
        // Claiming row 1 leaves Row0's button still claimable.
        Assert.Equal(Game.GetLanguageByKey("VipUI00000013"), Text(wnd, "Row0/Side4/Buy1/Label"));

        // the recharge page's four items, and back to the levels
        Press(wnd.transform.Find("BtnGoToCharge").gameObject);
        // Count comes from System.Linq, and GetComponentsInChildren without includeInactive finds
        // only active objects, so the 4 counts shown items.
        Assert.True(Until(() => wnd.VIPRecharge.GetComponentsInChildren<Transform>().Count(t => t.name == "BuyRecharge") == 4), "the recharge page shows its items");
        Press(wnd.transform.Find("PanelRecharge/BtnGoToVIP").gameObject);
        Assert.False(wnd.PanelRecharge.activeSelf);
        BackToCity();
    }

    [Fact]
    public void RechargeAsksForAnOrderThatStaysUnpaid()
    {
        string oldFile = VIPProxy.mGuideFilePath;
        // A GUID-named file under the temp folder gives each run a path no other run uses.
        VIPProxy.mGuideFilePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "PayListData-" + System.Guid.NewGuid().ToString("N"));
        try
        {
            ClickBound("OnClickAddDiamondBtn");
            HRSceneVIPWndComponent wnd = null;
            Transform item = null;
            Assert.True(Until(() => (wnd = Shown<HRSceneVIPWndComponent>()) != null && (item = wnd.VIPRecharge.transform.Find("Row0/Item")) != null && item.Find("LabelSprice").GetComponent<UILabel>().text != ""), "the recharge items show");
            Click(item.Find("BuyRecharge").gameObject);
            Assert.True(Until(() => PlatformSDK.PlatformSdk.Events.Contains("pay:1-1:6")), "the pay server's order goes to the SDK");
            // "1-1" is the order's key in the local bill, kept after the SDK call.
            Assert.True(VIPProxy.GetLocalPayBill().ContainsKey("1-1"));
            // Diamonds stay at 10000 because the SDK's answer is unpaid.
            Assert.Equal(10000, Game.GetProxy<PlayerProxy>(PlayerProxy.NAME).playerBaseInfo.diamond);
            Click(wnd.transform.Find("CloseBtn").gameObject); // the close is over the recharge page too
            Assert.True(Until(() => Shown<HRSceneVIPWndComponent>() == null && Shown<MainSceneWndComponent>() != null), "its close shuts the window");
            BackToCity();

            ClickBound("OnClickOpentTVIP");
            // The "as string" cast yields null for a non-string entry, so Until keeps waiting
            // until the check has set the entry to an empty string.
            Assert.True(Until(() => client.ServerLog().Contains("POST /pay/check") && VIPProxy.GetLocalPayBill()["1-1"] as string == ""), "the pending-order check is answered");
            Assert.True(VIPProxy.GetLocalPayBill().ContainsKey("1-1"));
            BackToCity();
        }
        finally
        {
            // File.Delete does not throw when the file was never written; the old path is restored
            // even if an assertion failed.
            System.IO.File.Delete(VIPProxy.mGuideFilePath);
            VIPProxy.mGuideFilePath = oldFile;
        }
    }
}
