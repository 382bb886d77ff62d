using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>Skins, from hero 1002's skin button in a logged-in client: its skin 1012 is bought, then worn when
/// the skin page closes.</summary>
[Collection("client")]
public class HeroSkinJobTests : IClassFixture<LoggedInClientFixture>
{
    [Fact]
    public void ASkinIsBoughtThenWornAndTheHeroShowsIt()
    {
        HeroSceneWndComponent scene = HeroListJobTests.OpenHero(1002);
        Click(scene.skinBtn);
        Assert.True(Until(() => scene.heroSkinPar.activeInHierarchy));
        Click(scene.skinWrapContent.transform.Find("1/BtnIcon").gameObject);
        Transform buy = scene.heroSkinPar.transform.Find("BuyBtn");
        Assert.Equal("[b]100", buy.Find("Sum").GetComponent<UILabel>().text);

        Click(buy.gameObject);
        Assert.True(Until(() => !buy.gameObject.activeSelf)); // owned: no price any more
        Click(scene.heroSkinPar.transform.Find("CloseBtn").gameObject);

        Assert.True(Until(() => Game.GetProxy<HeroProxy>(HeroProxy.NAME).getHeroBaseInfo(1002).skinID == 1012));
        Assert.Contains(Game.GetLanguageByKey("HeroName1012"), scene.currentHeroInfo.name.text);
    }
}
