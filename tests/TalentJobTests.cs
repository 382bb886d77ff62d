/*
 * Opens hero 1003's talent window from the hero window and walks it through two refusals, then a
 * talent level-up and an awakening. Refusals are caught with NotificationsHeard on the error-tip
 * command and compared with the language texts. Success is read back from labels found by path and
 * from the hero's talent data in HeroProxy.
 */
using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>Talent and awakening, from the hero window's talent button in a logged-in client (hero 1003).</summary>
[Collection("client")]
public class TalentJobTests : IClassFixture<LoggedInClientFixture>
{
    /// <summary>
    /// Finds a label by its path under the window; a wrong path makes GetComponent run on null and
    /// throw, so the test fails at that point.
    /// </summary>
    private static string Text(HeroTalentWndComponent wnd, string path) { return wnd.transform.Find(path).GetComponent<UILabel>().text; }

    [Fact]
    public void RefusalsWithoutTheTalentLevelOrAnItemThenTheTalentLevelsUpWithItsItemAndTheHeroAwakens()
    {
        Click(HeroListJobTests.OpenHero(1003).skillView.transform.Find("GameObject/TalentWnd/TalentBtn").gameObject);
        Assert.True(Until(() => Shown<HeroTalentWndComponent>() != null));
        HeroTalentWndComponent wnd = Shown<HeroTalentWndComponent>();
        Click(wnd.transform.Find("BG/AwakeBtn").gameObject);
        // Listening starts only around the click, so tips raised while the window opened are not
        // counted. Last takes the most recent tip.
        using (NotificationsHeard tips = new NotificationsHeard(GameCommand.SHOW_ERRORCODESTRINGTIPS))
        {
            // Awakening before any talent level is raised is refused.
            Click(wnd.transform.Find("AwakeWnd/AwakeSkill/AwakeBtn").gameObject);
            Assert.Equal(Game.GetLanguageByKey("TalentShow0009"), tips.Last(GameCommand.SHOW_ERRORCODESTRINGTIPS).Body);
        }

        Click(wnd.transform.Find("BG/TalentBtn").gameObject);
        using (NotificationsHeard tips = new NotificationsHeard(GameCommand.SHOW_ERRORCODESTRINGTIPS))
        {
            Click(wnd.transform.Find("TalentWnd/TalentSkill/TalentConsumeWnd/TalentBtn").gameObject); // no item put in yet
            Assert.Equal(Game.GetLanguageByKey("TalentShow049"), tips.Last(GameCommand.SHOW_ERRORCODESTRINGTIPS).Body);
        }
        // Puts the consume entry named 10203 into the slot, so the same talent click now goes
        // through.
        Click(wnd.transform.Find("TalentWnd/TalentSkill/TalentConsumeWnd/Consume/ConsumePar/10203/Btn").gameObject);
        Click(wnd.transform.Find("TalentWnd/TalentSkill/TalentConsumeWnd/TalentBtn").gameObject);
        // The name label changes only after the server's reply is applied, so it is polled; the
        // exp label is read after it.
        Assert.True(Until(() => Text(wnd, "BG/Name") == "[b]" + Game.GetLanguageByKey("TalentShow0001") + " +2"));
        Assert.Equal("[b][887467]" + Game.GetLanguageByKey("TalentShow0018") + "2", Text(wnd, "TalentWnd/TalentSkill/TalentConsumeWnd/TalentExp/Curr"));

        Click(wnd.transform.Find("BG/AwakeBtn").gameObject);
        // With the talent level raised, the same awaken click is accepted, and AwakeLevel 1 in
        // HeroProxy confirms it.
        Click(wnd.transform.Find("AwakeWnd/AwakeSkill/AwakeBtn").gameObject);
        Assert.True(Until(() => Game.GetProxy<HeroProxy>(HeroProxy.NAME).getHeroBaseInfo(1003).talentBase.AwakeLevel == 1));
        // The name label shows the awake text with its level only after the awake tab is chosen
        // again.
        Click(wnd.transform.Find("BG/AwakeBtn").gameObject);
        Assert.Equal("[b]" + Game.GetLanguageByKey("TalentShow0002") + " +1", Text(wnd, "BG/Name"));
    }
}
