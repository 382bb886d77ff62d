/*
 * Drives the shared logged-in client through the activity building and the material building. Each
 * test starts in the city and ends with BackToCity, so the next test in the "client" collection
 * starts from the same place. The first test follows the whole path: the cards show, a card's
 * stages are asked for (checked in the fixture's server log), a stage's lineup opens, and its
 * fight is asked for until the fight scene loads. The second test checks that a hero placed in one
 * stage's lineup does not turn up in another stage's lineup.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>Activities, from their buildings: the day's cards show, a card's stages show, and a stage's fight
/// is asked for with its lineup (the fight itself plays in the battle scene); the material building shows its own
/// cards.</summary>
[Collection("client")]
public class ActivityJobTests : IClassFixture<LoggedInClientFixture>
{
    /// <summary>
    /// The fixture instance is kept only to read its server log; the UI helpers come in through the
    /// static using.
    /// </summary>
    private readonly LoggedInClientFixture client;
    public ActivityJobTests(LoggedInClientFixture client) { this.client = client; }

    /// <summary>
    /// Only items with an mInfo bound count, so items that are in the list but hold no card are
    /// left out. The names come back in list order, which the equality check at 254 depends on.
    /// </summary>
    private static string[] Cards(UI_ActivityWndComponent wnd)
    {
        return wnd.activityWnd.activityItem.Where(c => c.mInfo != null).Select(c => c.name.text).ToArray();
    }

    [Fact]
    public void CardsAndStagesShowAndAStageFightStartsWithItsLineup()
    {
        Tap("procedure_need_battle");
        UI_ActivityWndComponent wnd = null;
        // wnd is assigned inside the condition, so the window that satisfied the wait is the one
        // the later asserts use.
        Assert.True(Until(() => (wnd = Shown<UI_ActivityWndComponent>()) != null && Cards(wnd).Length == 2), "the day's cards show");
        // The expected names are looked up through the same language keys, so the test does not
        // depend on which language's text is loaded.
        Assert.Equal(new[] { Game.GetLanguageByKey("Activity101"), Game.GetLanguageByKey("Activity102") }, Cards(wnd));
        Assert.Equal("[b]3/3", wnd.activityWnd.activityItem[0].fightNum.text);

        ClickBound("MSGActivity");
        // This waits for the request and answer pair in the server log, so the stage items checked
        // next come from the server's answer.
        Assert.True(Until(() => client.ServerLog().Contains("0xD509 -> 0xD50A")), "the card's stages are asked for");
        // Only the first two stage items are checked, and they are sorted by name, so the order
        // the window lists them in does not matter.
        Assert.Equal(new[] { "1001", "1002" }, wnd.activityWnd.fightS1.Take(2).Select(f => f.gameObject.name).OrderBy(n => n).ToArray());

        Click(wnd.activityWnd.fightS1.First(f => f.gameObject.name == "1001").gameObject);
        Player.Run(5);
        ClickBound("MSGActivityEmbattle");
        Assert.True(Until(() => wnd.activityEmbattleWnd.gameObject.activeInHierarchy), "the stage's lineup shows");
        // 1 of 6 means only the main role is placed (compare the 2/6 at 295, which adds one hero).
        Assert.Equal("1/6", wnd.activityEmbattleWnd.sumLab.text);
        ClickBound("MSGCombat");
        Assert.True(Until(() => client.ServerLog().Contains("0xD505 -> 0xD506 NGAckAcitivityBattleGround")), "the stage's fight ground is asked for and answered");
        Assert.True(Until(() => Application.loadedLevelName == "scene1_fight"), "the fight's ground loads");
        // Going back to the city is needed before the next Tap, which starts from the city.
        BackToCity();

        Tap("procedure_need_crusade");
        Assert.True(Until(() => (wnd = Shown<UI_ActivityWndComponent>()) != null && Cards(wnd).SequenceEqual(new[] { Game.GetLanguageByKey("Activity201"), Game.GetLanguageByKey("Activity202") })), "the material cards show");
        BackToCity();
    }

    [Fact]
    public void ALineupReopenedWithFewerSavedHeroesLeavesItsEmptySlotEmpty()
    {
        Tap("procedure_need_battle");
        UI_ActivityWndComponent wnd = null;
        Assert.True(Until(() => (wnd = Shown<UI_ActivityWndComponent>()) != null && Cards(wnd).Length == 2), "the day's cards show");
        UI_ActivityEmbattleWnd lineup = wnd.activityEmbattleWnd;
        // Opens a given card's stage lineup by card index and stage name. It waits until that
        // stage's item is active, because the stage list refills after the card is clicked.
        System.Action<int, string> openLineup = (card, stage) =>
        {
            Click(wnd.activityWnd.activityItem[card].gameObject);
            Assert.True(Until(() => wnd.activityWnd.fightS1.Any(f => f.gameObject.activeInHierarchy && f.gameObject.name == stage)));
            Click(wnd.activityWnd.fightS1.First(f => f.gameObject.name == stage).gameObject);
            Player.Run(5);
            ClickBound("MSGActivityEmbattle");
            Assert.True(Until(() => lineup.gameObject.activeInHierarchy), "the stage's lineup shows");
        };

        // First, hero 1002 is saved into stage 1003's lineup on the second card. Then stage 1001,
        // on the first card, is opened with only the main role placed.
        openLineup(1, "1003");
        Click(lineup.wrap.GetComponentsInChildren<UI_EmbattleHeroItem>().First(h => h.tid == 1002).gameObject);
        Assert.Equal("2/6", lineup.sumLab.text); // the main role and hero 1002 in slot 2
        // Closes the lineup and then the stage window, so the next openLineup starts from the card
        // list.
        ClickBound("MSGCloseWnd");
        Click(wnd.actFightWnd.closeBtn);

        openLineup(0, "1001");
        Assert.Equal("1/6", lineup.sumLab.text);
        Click(lineup.efp[1].gameObject); // slot 2, empty in this lineup
        Player.Run(5);
        // The count is still 1 of 6 after tapping slot 2, so the hero saved for the other stage
        // was not brought into this lineup.
        Assert.Equal("1/6", lineup.sumLab.text);
        BackToCity();
    }
}
