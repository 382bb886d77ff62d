using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>Hero soul, from the bottom bar's hero button in a logged-in client: hero 1003 stands at its top star,
/// so its break-through tab offers the soul panel, where its soul skill levels up.</summary>
[Collection("client")]
public class HeroSoulJobTests : IClassFixture<LoggedInClientFixture>
{
    [Fact]
    public void ASoulSkillLevelsUpAndItsRowShowsTheNextLevelsCost()
    {
        HeroSceneWndComponent scene = HeroListJobTests.OpenHero(1003);
        Click(scene.exceedBtn);
        Click(scene.heroExceed.heroSoulWnd.transform.Find("HeroSoulBtn").gameObject);
        Transform row = scene.heroSoulWnd.PUIWC.transform.Find("1");
        string name = Game.GetLanguageByKey("SoulSkillName1") + "  " + Game.GetLanguageByKey("Upgrade000002");
        Assert.Equal(name + "1", row.Find("Name").GetComponent<UILabel>().text);

        Click(row.Find("Btn").gameObject);
        Assert.True(Until(() => row.Find("Name").GetComponent<UILabel>().text == name + "2"));

        Assert.Equal("[b]20", row.Find("DebrisNum").GetComponent<UILabel>().text); // level 3 takes 20 fragments: 10 are held,
        Assert.False(row.Find("Btn").GetComponent<BoxCollider>().enabled); // so its button is off
    }
}
