/*
 * Drives a logged-in client through the relic window and reads its state only from the UILabel
 * texts under the shown RelicsWndCpmponent. Each test first returns to the city and opens the
 * window through the bound OpenRelics handler. It then waits for relic 1's localized name among
 * the labels before it clicks anything. The refusal test also compares server-log counts and the
 * tip notification from before and after its click.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>Relics: from the bottom bar's relic button, unlock relic 1, strengthen it and raise its grade; relic 2's unlock is refused, and no relic can be strengthened before its unlock.</summary>
[Collection("client")]
public class RelicsJobTests : IClassFixture<LoggedInClientFixture>
{
    private readonly LoggedInClientFixture client;
    public RelicsJobTests(LoggedInClientFixture client) { this.client = client; }

    /// <summary>
    /// Gathers the text of every label under the shown window. If the window is not shown, this
    /// throws, so the wait in OpenRelics checks Shown first.
    /// </summary>
    private static string[] Labels() { return Shown<RelicsWndCpmponent>().GetComponentsInChildren<UILabel>().Select(l => l.text).ToArray(); }

    private static void OpenRelics()
    {
        BackToCity();
        ClickBound("OpenRelics");
        Assert.True(Until(() => Shown<RelicsWndCpmponent>() != null && Labels().Contains(Game.GetLanguageByKey("RelicsName1"))));
    }

    [Fact]
    public void UnlockStrengthenAndGradeShowTheRelicsNewState()
    {
        OpenRelics();
        Assert.Throws<System.InvalidOperationException>(() => ClickBound("MSGStreng")); // strengthening is not offered before the unlock

        ClickBound("MSGUnLock");
        // Waits for the labels [b]1 and [b]0/20. This also makes sure the unlock's reply is in
        // before strengthening is clicked.
        Assert.True(Until(() => Labels().Contains("[b]1") && Labels().Contains("[b]0/20")));
        ClickBound("MSGStreng");
        Assert.True(Until(() => Labels().Contains("[b]2")));
        ClickBound("MSGRelicsGrade");
        ClickBound("MSGRelicsGradeWnd");

        Assert.True(Until(() => Labels().Contains("[b]" + Game.GetLanguageByKey("RelicsName1") + " +1")));
    }

    [Fact]
    public void UnlockBeforeItsTaskIsDoneIsRefusedWithItsMessage()
    {
        OpenRelics();
        ClickBound("MSGRight");
        // Split returns one more piece than there are matches. Only the count after the click is
        // compared with this one, so the extra piece cancels out.
        int unlocks = client.ServerLog().Split("0xF307").Length;

        using (NotificationsHeard tips = new NotificationsHeard(1114117))
        {
            ClickBound("MSGUnLock");
            // Gives the client time to handle the refused click and raise its tip before Last
            // reads it.
            Player.Run(20);

            Assert.Equal(Game.GetLanguageByKey("Des0xF310"), tips.Last(1114117).Body);
        }
        Assert.Equal(unlocks, client.ServerLog().Split("0xF307").Length);
    }
}
