using SanGuo.DataCenter.Proxy;
using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>Job 49, the share reward, from the HUD's share button: the window shows the reward; sharing goes to the SDK
/// stand-in, which shares nothing, so no share is reported and the reward stays unclaimable.</summary>
[Collection("client")]
public class FBShareJobTests : IClassFixture<LoggedInClientFixture>
{
    private readonly LoggedInClientFixture client;
    public FBShareJobTests(LoggedInClientFixture client) { this.client = client; }

    [Fact]
    public void ShareWindowShowsTheRewardAndSharingReportsNothing()
    {
        BackToCity();
        Call(CALNEREN.Patterns.Facade.Instance.RetrieveMediator(MainSceneWnd.NAME), "OnClickFBShareBtn", new object[] { null });
        FBShareWndComponent share = null;
        Assert.True(Until(() => (share = Shown<FBShareWndComponent>()) != null && share.shareBtn.activeSelf));
        Assert.Contains(share.GetComponentsInChildren<UILabel>(), l => l.text == "[b]5[-]");

        Click(share.shareBtn);
        Player.Run(20);

        Assert.DoesNotContain("0xD725", client.ServerLog());
        Assert.Equal(0u, Game.GetProxy<FBShareProxy>(FBShareProxy.NAME).ackShareInfo.shareStatus);
        BackToCity();
    }
}
