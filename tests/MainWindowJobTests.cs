using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>The main window's HUD for the shipped level-60 role (its magic-box sign comes from the window's view): a HUD
/// button opens its window from the resource list, and the window shows the reply's prices.</summary>
[Collection("client")]
public class MainWindowJobTests : IClassFixture<LoggedInClientFixture>
{
    [Fact]
    public void HudButtonOpensTheLuckyWheelWithItsPrices()
    {
        BackToCity();
        Assert.Equal(60, Game.GetProxy<PlayerProxy>(PlayerProxy.NAME).level);
        ClickBound("OnClickActiveTableBtn");

        Assert.True(Until(() => Shown<HRSceneTurntableWndComponent>() != null));
        Transform wheel = Shown<HRSceneTurntableWndComponent>().transform;
        Assert.True(Until(() => wheel.Find("BtnTurn10/LabelGold").GetComponent<UILabel>().text == "[b] 450"));
        Assert.Equal("[b]50", wheel.Find("BtnTurn1/LabelGold").GetComponent<UILabel>().text);
    }
}
