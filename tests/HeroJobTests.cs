/*
 * Exercises the hero features in two ways. Classes built on ClientProxyTestBase hand a server
 * reply straight to the client with Deliver, then check the hero proxy and the notifications
 * heard. Classes taking a LoggedInClientFixture click through real windows, use Until to wait for
 * the server's answer to reach the client, and then read labels and proxy state. OpenHero is the
 * shared path into a hero's window: it returns to the city, opens the hero list and clicks the
 * hero's slot, and the star-up, skin and soul tests reuse it. Its owned-hero check expects 1001,
 * 1002, 1003 and 1005, so it holds only while hero 1004 has not been combined from fragments.
 */
using System.Linq;
using SanGuo.Protocol;
using UnityEngine;
using Xunit;

/// <summary>Heroes: the avatar icons.</summary>
[Collection("client")]
public class HeroJobTests : ClientProxyTestBase
{
    [Fact]
    public void FashionIconReplyListsOwnedHeroesAndServerIcons()
    {
        // Listening is set up before Deliver so that the notification raised by the reply is
        // recorded in heard.Heard.
        using (NotificationsHeard heard = new NotificationsHeard((int)NGCmdType.NG_ACK_FASHIONICON))
        {
            NGAckFashionICon ack = new NGAckFashionICon();
            ack.heroIcon.Add(2002);
            // The reply goes out under the AckFashionIdList message id while the listener waits
            // for NG_ACK_FASHIONICON, so the test expects the first to raise the second exactly
            // once.
            Deliver((int)NET_ID_DEFINE.ID.AckFashionIdList, ack);

            Assert.Equal(new ulong[] { 2002 }, Game.GetProxy<HeroProxy>(HeroProxy.NAME).PlayerHeadIcon);
            Assert.Single(heard.Heard);
        }
    }

    [Fact]
    public void ARepeatedBagListKeepsTheCombineHintOfAHeroNotYetRecruited()
    {
        NGAckBagList bag = new NGAckBagList();
        bag.items.Add(new TPackItem { tid = 20005, count = 10 }); // hero 1004's ten fragments (CombineCount 10); hero 1004 is not owned
        Deliver((int)NET_ID_DEFINE.ID.AckBagItems, bag);
        // The second delivery rebuilds the fragment entries, and the checks below expect isRecruit
        // to stay false for a hero who is still not owned.
        Deliver((int)NET_ID_DEFINE.ID.AckBagItems, bag); // the bag list again, as after any change of the bag

        HeroProxy proxy = Game.GetProxy<HeroProxy>(HeroProxy.NAME);
        Assert.False(proxy.heroFragmentItemDic[20005].isRecruit);
        // Ten fragments held against a combine count of 10 are enough to combine, which is the one
        // hint expected here.
        Assert.Equal(1, proxy.HeroOperation()); // its combine hint
    }
}

/// <summary>Heroes, from the bottom bar's hero button in a logged-in client: the list, and a hero's level-up.</summary>
[Collection("client")]
public class HeroListJobTests : IClassFixture<LoggedInClientFixture>
{
    /// <summary>The hero list, then the hero's window, as the bottom bar's hero button and the hero's slot open them.</summary>
    internal static HeroSceneWndComponent OpenHero(uint tid)
    {
        LoggedInClientFixture.BackToCity();
        UI_AllHeroWnd list = LoggedInClientFixture.OpenHeroList();
        // Only slots that are active and have heroIcon set count as owned heroes; the combine
        // tests pick fragment entries by the opposite test.
        UI_FragmentHeroItem[] heroes = list.TestsWrap.GetComponentsInChildren<UI_FragmentHeroItem>(true).Where(h => h.gameObject.activeInHierarchy && h.heroIcon).ToArray();
        // Sorting first makes the check independent of the order in which the list lays out its
        // slots.
        Assert.Equal(new uint[] { 1001, 1002, 1003, 1005 }, heroes.Select(h => h.hData.tid).OrderBy(t => t));

        // MSGClickHeroIcon is called by name through the fixture, with the slot's game object
        // passed as the clicked object.
        LoggedInClientFixture.Call(list, "MSGClickHeroIcon", heroes.First(h => h.hData.tid == tid).gameObject);
        // The wait is on mHeroSceneWndComp, not on the window alone, and the ?. covers the window
        // not yet being registered.
        LoggedInClientFixture.Until(() => ((HeroSceneWnd)Game.GetUIManager().GetWnd(HeroSceneWnd.NAME))?.mHeroSceneWndComp != null);
        return ((HeroSceneWnd)Game.GetUIManager().GetWnd(HeroSceneWnd.NAME)).mHeroSceneWndComp;
    }

    /// <summary>The hero's window, then its upgrade window, as the upgrade button opens it.</summary>
    private static UI_HeroUpgradeWnd OpenUpgrade(uint tid)
    {
        LoggedInClientFixture.Click(OpenHero(tid).currentHeroInfo.upgradeBtn);
        // As in OpenHero, the wait is on the component inside the upgrade window, which the return
        // line then reads.
        LoggedInClientFixture.Until(() => ((HeroUpgradeWnd)Game.GetUIManager().GetWnd(HeroUpgradeWnd.NAME))?.mHeroUpgrade != null);
        return ((HeroUpgradeWnd)Game.GetUIManager().GetWnd(HeroUpgradeWnd.NAME)).mHeroUpgrade;
    }

    [Fact]
    public void AHerosDetailShowsItsValues()
    {
        LoggedInClientFixture.Click(OpenHero(1002).heroDetailedBtn);
        UI_HeroDetailed detail = null;
        LoggedInClientFixture.Until(() => (detail = ((HeroDetailedWnd)Game.GetUIManager().GetWnd(HeroDetailedWnd.NAME))?.mHeroFragmentData) != null);

        // The text carries the label markup around the value 11000 for hero 1002, and it is enough
        // for any label named Value to match.
        Assert.Contains("[b][0edf01]11000[-]", detail.itemPar.GetComponentsInChildren<UILabel>().Where(l => l.name == "Value").Select(l => l.text));
    }

    [Fact]
    public void AHeroLevelsUpAndItsWindowShowsTheNewLevel()
    {
        UI_HeroUpgradeWnd upgrade = OpenUpgrade(1002);
        // The later check shows the second number is the next level's cost: 1000 at level 10, and
        // 1100 once the hero reaches level 11.
        Assert.Contains("1000/1000", upgrade.consumeLabel.text);

        LoggedInClientFixture.Click(upgrade.upgradeBtn);
        // Until polls the proxy's level, so the label check below runs only after level 11 has
        // come back from the server.
        LoggedInClientFixture.Until(() => Game.GetProxy<HeroProxy>(HeroProxy.NAME).getHeroBaseInfo(1002).heroLevel == 11);

        Assert.Contains("1000/1100", upgrade.consumeLabel.text); // the next level's cost: the window redrew for level 11
    }

    [Fact]
    public void AHandbookItemShowsTheSkinAHeroWears()
    {
        // The hero is built by hand with no server: skinID and the card's dwFashionId both give
        // skin 1012, and heroData is the table row for tid 1002.
        HeroBaseInfo hero = new HeroBaseInfo { serverInfo = new THeroCard { uuid = 1002, tid = 1002, level = 10, dwFashionId = 1012 }, tid = 1002, skinID = 1012, heroData = SanGuo.DB.DBStore.instance.getHero(1002) };
        // The item is bare, so heroIcon and ifUpgrade are filled by hand before the data call.
        UI_IllustratedHandbookHeroItem item = new GameObject("item").AddComponent<UI_IllustratedHandbookHeroItem>();
        item.heroIcon = new GameObject("heroIcon").transform;
        item.ifUpgrade = new GameObject("ifUpgrade").AddComponent<UISprite>();

        item.SetIllustratedHandbookHeroItemData(hero);

        // The icon's tid is the worn skin 1012, not the hero's own tid 1002.
        Assert.Equal(1012, item.heroIcon.GetComponentInChildren<UIIconManager>().tid);
        Object.Destroy(item.gameObject);
    }

    [Fact]
    public void ALevelUpWithoutEnoughSoulIsRefusedWithItsMessage()
    {
        // In this fixture's account, hero 1003 stands at level 15 without enough soul for the next
        // level.
        UI_HeroUpgradeWnd upgrade = OpenUpgrade(1003);
        using (NotificationsHeard tips = new NotificationsHeard(GameCommand.SHOW_ERRORCODESTRINGTIPS))
        {
            LoggedInClientFixture.Click(upgrade.upgradeBtn);

            // Last takes the latest tip, whose body must be the localised refusal text.
            Assert.Equal(Game.GetLanguageByKey("UpgradeEro000002"), tips.Last(GameCommand.SHOW_ERRORCODESTRINGTIPS).Body);
            // The level staying at 15 shows that the refused upgrade changed nothing in the proxy.
            Assert.Equal(15, Game.GetProxy<HeroProxy>(HeroProxy.NAME).getHeroBaseInfo(1003).heroLevel);
        }
    }
}

/// <summary>A hero's star-up from the break-through tab of hero 1002 (12 of its fragments, 10 for star 2, 20 for star 3).</summary>
[Collection("client")]
public class HeroStarJobTests : IClassFixture<LoggedInClientFixture>
{
    [Fact]
    public void AHeroStarsUpAndTheNextStarUpWithoutEnoughFragmentsIsRefusedWithItsMessage()
    {
        HeroSceneWndComponent scene = HeroListJobTests.OpenHero(1002);
        LoggedInClientFixture.Click(scene.exceedBtn);
        // Hero 1002 holds 12 fragments, and star 2 needs 10.
        Assert.Equal("[b]12/10", scene.heroExceed.starUpSlider.text);

        LoggedInClientFixture.Click(scene.heroExceed.starUpBtn);
        // The slider's second number moving from 10 to 20 shows that star 2 has landed.
        Assert.True(LoggedInClientFixture.Until(() => scene.heroExceed.starUpSlider.text == "[b]12/20")); // the next star's cost: the tab redrew for star 2

        using (NotificationsHeard tips = new NotificationsHeard(GameCommand.SHOW_ERRORCODESTRINGTIPS))
        {
            // Twelve fragments fall short of the 20 that star 3 needs, so this click is refused.
            LoggedInClientFixture.Click(scene.heroExceed.starUpBtn);

            Assert.Equal(Game.GetLanguageByKey("HeroUI000085"), tips.Last(GameCommand.SHOW_ERRORCODESTRINGTIPS).Body);
            // Star stays at 2 after the refusal.
            Assert.Equal(2, Game.GetProxy<HeroProxy>(HeroProxy.NAME).getHeroBaseInfo(1002).Star);
        }
    }
}

/// <summary>Fragments combined into a hero, from the hero list: ten fragments of hero 1004, whom the player lacks.</summary>
[Collection("client")]
public class HeroCombineJobTests : IClassFixture<LoggedInClientFixture>
{
    [Fact]
    public void TenFragmentsCombineIntoTheirHeroWhoIsShown()
    {
        LoggedInClientFixture.BackToCity();
        UI_AllHeroWnd list = LoggedInClientFixture.OpenHeroList();
        // Single also asserts that exactly one visible fragment slot exists.
        UI_FragmentHeroItem fragment = list.TestsWrap.GetComponentsInChildren<UI_FragmentHeroItem>(true).Single(h => h.gameObject.activeInHierarchy && !h.heroIcon);
        // Item 20005 is hero 1004's fragment, the one the combine uses.
        Assert.Equal(20005u, fragment.mData.serverInfo.tid);

        LoggedInClientFixture.Call(list, "MSGClickHeroIcon", fragment.gameObject);
        LoggedInClientFixture.Click(list.heroFragmentWnd.compoundBtn);

        // The wait ends only once both the show window is up and the proxy lists hero 1004.
        Assert.True(LoggedInClientFixture.Until(() => LoggedInClientFixture.Shown<ShowPurpleHeroInfo>() != null && Game.GetProxy<HeroProxy>(HeroProxy.NAME).InHeroList(1004)));
        Assert.Equal("[b]" + Game.GetLanguageByKey("HeroName1004"), LoggedInClientFixture.Shown<ShowPurpleHeroInfo>().name.text); // the new hero's show
    }
}


/// <summary>The hero list after hero 1004's ten fragments combine: closing the new hero's show redraws the list.</summary>
[Collection("client")]
public class HeroListAfterCombineJobTests : IClassFixture<LoggedInClientFixture>
{
    [Fact]
    public void ClosingTheNewHerosShowListsFiveHeroesAndNoFragment()
    {
        LoggedInClientFixture.BackToCity();
        UI_AllHeroWnd list = LoggedInClientFixture.OpenHeroList();
        // This uses the same steps as the combine test, in this class's own fixture, clicking its
        // single fragment slot.
        LoggedInClientFixture.Call(list, "MSGClickHeroIcon", list.TestsWrap.GetComponentsInChildren<UI_FragmentHeroItem>(true).Single(h => h.gameObject.activeInHierarchy && !h.heroIcon).gameObject);
        LoggedInClientFixture.Click(list.heroFragmentWnd.compoundBtn);
        Assert.True(LoggedInClientFixture.Until(() => LoggedInClientFixture.Shown<ShowPurpleHeroInfo>() != null && Game.GetProxy<HeroProxy>(HeroProxy.NAME).InHeroList(1004)));

        LoggedInClientFixture.ClickBound("OnClickPurpleHero"); // a click on the show closes it
        // The show counts as closed once HeroRecruitWnd is no longer open.
        Assert.True(LoggedInClientFixture.Until(() => !Game.GetUIManager().IsWndOpen(HeroRecruitWnd.NAME)));

        // The same list window is read again without reopening it, so the five heroes can only
        // come from its own redraw.
        UI_FragmentHeroItem[] shown = list.TestsWrap.GetComponentsInChildren<UI_FragmentHeroItem>(true).Where(h => h.gameObject.activeInHierarchy).ToArray();
        Assert.Equal(new uint[] { 1001, 1002, 1003, 1004, 1005 }, shown.Where(h => h.heroIcon).Select(h => h.hData.tid).OrderBy(t => t));
        Assert.DoesNotContain(shown, h => !h.heroIcon); // 1004's fragments went into the hero
    }
}
