/*
 * Drives the skill tree window of a logged-in client and reads each slot's level label and the
 * skillBook count. OpenTree returns to the city and opens the window through the ShowSkillWnd
 * handler. It then waits for one more 0xBC01 -> 0xBC02 pair in the server log, so every test
 * starts from a fresh reply. LevelUp selects a slot, presses the up button and runs a few steps so
 * the labels update.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>The role skill tree, from the bottom bar's skill button in a logged-in client.</summary>
[Collection("client")]
public class SkillTreeJobTests : IClassFixture<LoggedInClientFixture>
{
    private readonly LoggedInClientFixture client;
    public SkillTreeJobTests(LoggedInClientFixture client) { this.client = client; }

    private SkillTreeWndComponent OpenTree()
    {
        BackToCity();
        int lists = Replies("0xBC01 -> 0xBC02");
        ClickBound("ShowSkillWnd");
        // The wait's result is not asserted. A timeout shows up in the caller as a null window or
        // wrong labels.
        Until(() => Replies("0xBC01 -> 0xBC02") > lists && Shown<SkillTreeWndComponent>() != null);
        return Shown<SkillTreeWndComponent>();
    }

    /// <summary>
    /// Split returns one more piece than there are matches, hence the minus one.
    /// </summary>
    private int Replies(string pair) { return client.ServerLog().Split(pair).Length - 1; }

    private static string Level(SkillTreeWndComponent tree, int slot) { return tree.skillItem[slot].GetComponent<SkillItemComponent>().skillLevel.text; }

    private static void LevelUp(SkillTreeWndComponent tree, int slot)
    {
        Click(tree.skillItem[slot]);
        ClickBound("OnClickUPBtn");
        Player.Run(5);
    }

    [Fact]
    public void LearningASkillShowsItsLevelAndTheClosedTreeSendsIt()
    {
        SkillTreeWndComponent tree = OpenTree();
        Assert.Equal("[b]1/3", Level(tree, 0));
        Assert.Equal("[b]5", tree.skillBook.text);

        LevelUp(tree, 0);
        Assert.Equal("[b]2/3", Level(tree, 0));
        Assert.Equal("[b]4", tree.skillBook.text);

        int saves = Replies("0xBC05 -> 0xBC06");
        // Closing the tree sends the learnt levels, which shows up as one more 0xBC05 -> 0xBC06
        // pair.
        ClickBound("OnClickCloseBtn");
        Assert.True(Until(() => Replies("0xBC05 -> 0xBC06") > saves));
    }

    [Fact]
    public void ALevelUpBeyondThePointsLeftIsRefusedWithItsMessage()
    {
        SkillTreeWndComponent tree = OpenTree();
        LevelUp(tree, 0);
        LevelUp(tree, 0); // position 1 full: 3 points left
        LevelUp(tree, 1); // position 2 level 1 costs 2: 1 point left
        using (NotificationsHeard tips = new NotificationsHeard(GameCommand.SHOW_ERRORCODESTRINGTIPS))
        {
            LevelUp(tree, 1); // level 2 costs 2 more

            // The refused level-up changes neither the slot's level nor the 1 point left.
            Assert.Equal("[b]1/2", Level(tree, 1));
            Assert.Equal("[b]1", tree.skillBook.text);
            Assert.Equal(Game.GetLanguageByKey("Des0xB10003"), tips.Last(GameCommand.SHOW_ERRORCODESTRINGTIPS).Body);
        }
    }

    [Fact]
    public void ASkillLearntToItsTopLevelShowsIt()
    {
        SkillTreeWndComponent tree = OpenTree();
        LevelUp(tree, 1);
        LevelUp(tree, 1); // position 2's top level: its level limits list only level 1's entry

        Assert.Equal("[b]2/2", Level(tree, 1));
    }
}
