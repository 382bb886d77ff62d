/*
 * Drives the top arena from its building in a logged-in client. It covers the main window, the
 * rank board with its division tabs, the team setup, the rivals, a rival's fight and a recorded
 * fight's replay. It also checks the back-key bookkeeping once the guide is done and the refusal
 * below the opening level. Each test taps the building and waits until the own rank label reads 5,
 * which shows the info reply has landed. Each test that enters the arena ends with BackToCity, so
 * the next test on the shared fixture starts in the city. A fight counts as started when a
 * request-reply pair is in the server log and the fight scene has loaded.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>The top arena, from its building: the player's own info, the rank board (and its division tabs), the team setup and the
/// rivals show after their replies, and a rival's fight loads its ground (the fight plays in the battle scene); the fight
/// log shows its record, whose replay loads its ground too.</summary>
[Collection("client")]
public class TopArenaJobTests : IClassFixture<LoggedInClientFixture>
{
    /// <summary>
    /// Used only for its server log.
    /// </summary>
    private readonly LoggedInClientFixture client;
    public TopArenaJobTests(LoggedInClientFixture client) { this.client = client; }

    [Fact]
    public void InfoRankTeamsAndRivalsShowAndARivalIsFought()
    {
        Tap("procedure_need_PeakArena");
        TopArenaMainWndComponent wnd = null;
        // The rank label reaching 5 marks the info reply as applied; the zone name and the
        // earnings are read only after that.
        Assert.True(Until(() => (wnd = Shown<TopArenaMainWndComponent>()) != null && wnd.rankNum.text == "[b]5"), "the own info shows");
        Assert.Equal(Game.GetLanguageByKey("PeakArena0001"), wnd.zoneName.text);
        Assert.Equal("[b]20", wnd.severEarnings.text);

        Click(wnd.rankBtn);
        Assert.True(Until(() => Shown<TopPVPRankWndComponent>() != null), "the rank board shows");
        TopPVPRankWndComponent rank = Shown<TopPVPRankWndComponent>();
        // The names of the rank board rows, in child order, for the board shown first.
        Assert.Equal(new[] { "[b]Cao Cao", "[b]Sun Quan" }, rank.m_puiWarp.GetComponentsInChildren<TopPVPRankItem>().Select(r => r.m_name.text).ToArray());
        Assert.Equal("普通组排名", rank.m_rankTitle.text);
        Press(rank.transform.Find("1").gameObject); // a division without a zone of this fight type: an empty board
        Assert.True(Until(() => rank.m_rankTitle.text == "巅峰组排名"), "division 1's board shows");
        Assert.Empty(rank.m_puiWarp.GetComponentsInChildren<TopPVPRankItem>());
        // Tab 3 leads back to the zone that has entries, so its title and both rows return.
        Press(rank.transform.Find("3").gameObject);
        Assert.True(Until(() => rank.m_rankTitle.text == "普通组排名" && rank.m_puiWarp.GetComponentsInChildren<TopPVPRankItem>().Length == 2), "zone 1's board shows again");

        Click(wnd.adjustBtn);
        TopArenaEmbattleWndComponent teams = null;
        // A maxNum of 1 on the wrap shows the hero list has been filled. Each of the first three
        // troop buttons then reads one of three.
        Assert.True(Until(() => (teams = Shown<TopArenaEmbattleWndComponent>()) != null && teams.wrap.maxNum == 1), "the team setup shows the saved teams and the heroes");
        Assert.All(teams.TroopBtnS.Take(3), t => Assert.Equal("[b]1/3", t.transform.Find("Num").GetComponent<UILabel>().text));
        // Closed directly through the UI manager instead of its close button, before the rivals
        // are opened.
        Game.GetUIManager().CloseWnd(TopArenaEmbattleWnd.NAME, false);

        Click(wnd.challengeBtn);
        Assert.True(Until(() => Shown<TopPVPRivalWndComponent>() != null), "the rivals show");
        TopPVPRivalItem[] rivals = Shown<TopPVPRivalWndComponent>().GetComponentsInChildren<TopPVPRivalItem>();
        Assert.Equal(new[] { "[b]Cao Cao", "[b]Sun Quan" }, rivals.Select(r => r.m_name.text).ToArray());
        // Challenges the rival listed first, whose name the prepare window must then show.
        Click(rivals[0].m_challenge);
        TopArenaBattlePrepareWndComponent prepare = null;
        Assert.True(Until(() => (prepare = Shown<TopArenaBattlePrepareWndComponent>()) != null && prepare.enemyName.text == "[b]Cao Cao"), "the rival's teams show before the fight");
        Click(prepare.combatBtn);
        // The reply must be in the server log and the fight level must be loaded on the same poll.
        Assert.True(Until(() => client.ServerLog().Contains("0xDC09 -> 0xDC0A") && Application.loadedLevelName == "scene1_fight"), "the fight's report is answered and its ground loads");
        // Returns to the city, so the shared fixture is where the next test expects it.
        BackToCity();
    }

    [Fact]
    public void TeamSetupOpensAgainAfterItCloses()
    {
        Tap("procedure_need_PeakArena");
        TopArenaMainWndComponent wnd = null;
        Assert.True(Until(() => (wnd = Shown<TopArenaMainWndComponent>()) != null && wnd.rankNum.text == "[b]5"), "the own info shows");
        TopArenaEmbattleWndComponent teams = null;
        // Two rounds: the second opening shows that the first close left the window able to open
        // and fill again.
        for (int opening = 1; opening <= 2; opening++)
        {
            Click(wnd.adjustBtn);
            Assert.True(Until(() => (teams = Shown<TopArenaEmbattleWndComponent>()) != null && teams.wrap.maxNum == 1), "the team setup shows the heroes, opening " + opening);
            Click(teams.close);
            Assert.True(Until(() => Shown<TopArenaEmbattleWndComponent>() == null), "close closes, opening " + opening);
        }
        BackToCity();
    }

    [Fact]
    public void SixTeamsKeepTheirTacticsWhenSixIsChosenOnAnotherModesSecondTroop()
    {
        Tap("procedure_need_PeakArena");
        TopArenaMainWndComponent wnd = null;
        Assert.True(Until(() => (wnd = Shown<TopArenaMainWndComponent>()) != null && wnd.rankNum.text == "[b]5"), "the own info shows");
        Click(wnd.adjustBtn);
        TopArenaEmbattleWndComponent teams = null;
        Assert.True(Until(() => (teams = Shown<TopArenaEmbattleWndComponent>()) != null && teams.wrap.maxNum == 1), "the team setup shows the heroes");
        Click(teams.nextBtn); // the three teams' second troop
        Press(teams.TypeBtnS[2].gameObject); // six teams
        Click(teams.close); // saves what changed
        Assert.True(Until(() => Shown<TopArenaEmbattleWndComponent>() == null), "close closes");
        TopArenaProxy proxy = Game.GetProxy<TopArenaProxy>(TopArenaProxy.NAME);
        // Assert.False over Until means the condition must stay false for all 120 frames. Any of
        // the six teams whose gift id moves away from 1 in that time fails the test.
        Assert.False(Until(() => proxy.TopArenateamInfoDic[TopArenaProxy.FightType.six].vecTeams.Any(t => t.byGiftId != 1), 120), "the six teams keep their saved tactic");
        BackToCity();
    }

    [Fact]
    public void FightLogShowsItsRecordAndReplaysIt()
    {
        Tap("procedure_need_PeakArena");
        TopArenaMainWndComponent wnd = null;
        Assert.True(Until(() => (wnd = Shown<TopArenaMainWndComponent>()) != null && wnd.rankNum.text == "[b]5"), "the own info shows");
        Click(wnd.fightLogBtn);
        TopPVPRecordItem record = null;
        // The null-conditional keeps the poll going while the record window is not yet shown.
        Assert.True(Until(() => (record = Shown<TopPVPRecordWndComponent>()?.GetComponentInChildren<TopPVPRecordItem>()) != null && record.m_name.text == "[b]Cao Cao"), "the fight log shows its record");
        Assert.Equal("[b]3", record.m_UpDownLabel.text);
        Click(record.m_seeresult);
        // The replay is confirmed by its report reply in the log together with the fight level.
        Assert.True(Until(() => client.ServerLog().Contains("0xDC13 -> 0xDC14 NGTopArenaAckFightReport") && Application.loadedLevelName == "scene1_fight"), "the record's report is answered and its ground loads");
        BackToCity();
    }
}

/// <summary>The top arena once the forced guide is done (windows push back-key handlers only then): the rival's teams that their line-up
/// button replaces take their back-key handler along.</summary>
[Collection("client")]
public class TopArenaBackKeyTests : IClassFixture<LoggedInClientFixture>
{
    [Fact]
    public void LineUpFromTheRivalsTeamsAndBackLeavesNoBackKeyHandlerBehind()
    {
        // Count is sampled once the rivals show and again after the windows close, and the two
        // numbers must match.
        System.Collections.ICollection handlers = BackKeyHandlersWithoutTheGuide();
        Tap("procedure_need_PeakArena");
        TopArenaMainWndComponent wnd = null;
        Assert.True(Until(() => (wnd = Shown<TopArenaMainWndComponent>()) != null && wnd.rankNum.text == "[b]5"), "the own info shows");
        Click(wnd.challengeBtn);
        Assert.True(Until(() => Shown<TopPVPRivalWndComponent>() != null), "the rivals show");
        // Counted after the rivals open, so only the handlers of the prepare and line-up windows
        // are compared.
        int before = handlers.Count;
        Click(Shown<TopPVPRivalWndComponent>().GetComponentInChildren<TopPVPRivalItem>().m_challenge);
        TopArenaBattlePrepareWndComponent prepare = null;
        Assert.True(Until(() => (prepare = Shown<TopArenaBattlePrepareWndComponent>()) != null && prepare.enemyName.text == "[b]Cao Cao"), "the rival's teams show");
        Click(prepare.embattleBtn);
        TopArenaEmbattleWndComponent teams = null;
        // The line-up takes the place of the rival's teams instead of opening on top of them.
        Assert.True(Until(() => (teams = Shown<TopArenaEmbattleWndComponent>()) != null && Shown<TopArenaBattlePrepareWndComponent>() == null), "the line-up opens in their place");
        Click(teams.close);
        Assert.True(Until(() => (prepare = Shown<TopArenaBattlePrepareWndComponent>()) != null && Shown<TopArenaEmbattleWndComponent>() == null), "its close brings the rival's teams back");
        Click(prepare.close);
        Assert.True(Until(() => Shown<TopArenaBattlePrepareWndComponent>() == null), "their close closes them");
        // A handler that the replaced window pushed but never popped would leave Count one higher
        // than before.
        Assert.Equal(before, handlers.Count);
        BackToCity();
    }
}

/// <summary>Below the top arena's level the building only tells the level it opens at.</summary>
[Collection("client")]
public class TopArenaLowLevelTests : IClassFixture<TopArenaLowLevelTests.Level29>
{
    /// <summary>
    /// The same login as the base fixture, except that the login info sets level 29, one below the
    /// level 30 the tip names.
    /// </summary>
    public class Level29 : LoggedInClientFixture
    {
        public Level29() : base("NGNtyLoginInitInfo {\"level\":29}") { }
    }

    private readonly Level29 client;
    public TopArenaLowLevelTests(Level29 client) { this.client = client; }

    [Fact]
    public void TopArenaBelowItsLevelShowsTheTip()
    {
        Tap("procedure_need_PeakArena");
        // The expected tip is the function name, then the level 30, then the open-level label.
        Assert.Contains(Game.GetLanguageByKey("FunctionName46") + 30 + Game.GetLanguageByKey(Game.FUNCTION_OPEN_LEVEL_LABEL), Shown<ErrorCodeWndComponent>().popTexts);
        // A few frames let any window opened or request sent by mistake show up before the
        // negative checks.
        Player.Run(10);
        Assert.Null(Shown<TopArenaMainWndComponent>());
        // No request with this code reached the server.
        Assert.DoesNotContain("0xDC01", client.ServerLog());
    }
}
