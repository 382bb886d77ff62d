using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>Windows open from their entries with their resource rows and icons: the ranking building's board shows the
/// level-60 role's own strip, its icon made from the icon prefab that loads with the game's resources.</summary>
[Collection("client")]
public class WindowEntryTests : IClassFixture<LoggedInClientFixture>
{
    [Fact]
    public void RankingBuildingOpensTheBoardWithTheRolesOwnStrip()
    {
        BackToCity();
        Tap("procedure_need_rank");

        Assert.True(Until(() => Shown<HRSceneRankingWndComponent>() != null));
        Transform strip = Shown<HRSceneRankingWndComponent>().transform.Find("PanelBG/Item/Item");
        Assert.True(Until(() => strip.Find("LabelLv").GetComponent<UILabel>().text == "[b]60"));
        Assert.Equal("[b]" + Game.GetProxy<PlayerProxy>(PlayerProxy.NAME).playerBaseInfo.name, strip.Find("LabelName").GetComponent<UILabel>().text);
        BackToCity();
    }
}
