using SanGuo.DataCenter.Proxy;
using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>The share reward, from the HUD's share button: the window shows the reward; sharing goes to the SDK
/// stand-in, which shares nothing, so no share is reported; once shared, the reward's claim redraws the window as claimed.</summary>
[Collection("client")]
public class FBShareJobTests : IClassFixture<LoggedInClientFixture>
{
    private readonly LoggedInClientFixture client;
    public FBShareJobTests(LoggedInClientFixture client) { this.client = client; }

    [Fact]
    public void ShareWindowShowsTheRewardAndItsClaimRedrawsIt()
    {
        BackToCity();
        Call(CALNEREN.Patterns.Facade.Instance.RetrieveMediator(MainSceneWnd.NAME), "OnClickFBShareBtn", new object[] { null });
        FBShareWndComponent share = null;
        Assert.True(Until(() => (share = Shown<FBShareWndComponent>()) != null && share.shareBtn.activeSelf));
        Assert.Contains(share.GetComponentsInChildren<UILabel>(), l => l.text == "[b]5[-]");

        Click(share.shareBtn);
        Player.Run(20);

        Assert.DoesNotContain("0xD725", client.ServerLog());
        SanGuo.Protocol.NGAckShareInfo info = Game.GetProxy<FBShareProxy>(FBShareProxy.NAME).ackShareInfo;
        Assert.Equal(0u, info.shareStatus);

        info.shareStatus = 1; // the share done, as the SDK's success would set it
        share.ShowReward(info);
        Click(share.getBtn);
        Assert.True(Until(() => client.ServerLog().Contains("0xD727 -> 0xD728") && share.hasGetLabel.gameObject.activeSelf && !share.getBtn.activeSelf), "the claim's reply shows the reward claimed");
        BackToCity();
    }
}
