using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>Job 38, VIP, from the HUD: the VIP levels and their gifts show, the role's own level's gift is claimed, and
/// the gift of a level above the role's is refused with its message.</summary>
[Collection("client")]
public class VipJobTests : IClassFixture<LoggedInClientFixture>
{
    private readonly LoggedInClientFixture client;
    public VipJobTests(LoggedInClientFixture client) { this.client = client; }

    private static string Text(HRSceneVIPWndComponent wnd, string path) { return wnd.VIPShow.transform.Find(path).GetComponent<UILabel>().text; }

    [Fact]
    public void VipGiftIsClaimedAndOneAboveTheRoleIsRefused()
    {
        ClickBound("OnClickOpentTVIP");
        HRSceneVIPWndComponent wnd = null;
        Assert.True(Until(() => (wnd = Shown<HRSceneVIPWndComponent>()) != null && wnd.VIPShow.maxNum == 2), "the VIP window gets its gift list");
        Assert.Equal("[b]0/100", wnd.mLabelTip3.text);
        Assert.Equal(string.Format(Game.GetLanguageByKey("VipUI00000006"), 1).Replace("VIP", string.Empty), Text(wnd, "Row1/Side3/TextTip"));
        Assert.Equal("10002", Text(wnd, "Row0/Side4/Icon2"));

        GameObject above = wnd.VIPShow.transform.Find("Row1/Side4/Buy1An").gameObject;
        Assert.False(wnd.VIPShow.transform.Find("Row1/Side4/Buy1").gameObject.activeInHierarchy);
        Assert.True(above.activeInHierarchy);
        Assert.Equal(string.Format(Game.GetLanguageByKey("VipUI00000016"), 1), Text(wnd, "Row1/Side2/Buy1An1/Label"));
        Click(above);
        Player.Run(10);
        Assert.DoesNotContain("0xC201", client.ServerLog());

        Assert.Equal(Game.GetLanguageByKey("VipUI00000013"), Text(wnd, "Row0/Side4/Buy1/Label"));
        Click(wnd.VIPShow.transform.Find("Row0/Side4/Buy1").gameObject);
        Assert.True(Until(() => Text(wnd, "Row0/Side4/Buy1An1/Label") == "[148500]" + Game.GetLanguageByKey("VipUI00000014")), "the claim is answered and shown");
        Assert.Contains("0xC201 -> 0xC202", client.ServerLog());
        BackToCity();
    }
}
