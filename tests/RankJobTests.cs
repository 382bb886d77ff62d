/*
 * Exercises the ranking screens end to end and RankProxy on its own. The window tests open the
 * board from its building and read row labels through RowTexts. They wait until board 1's rows
 * hold Cao Cao before clicking, since the page arrives after the window shows. The proxy tests
 * reset mRankDatas as the window does, deliver rank-list and profile replies directly and read the
 * result back. The rankings-window tests reach GuildWarRankWndComponent from three buttons and
 * share FirstRow, which lets each caller pick the score column it expects.
 */
using System.Collections.Generic;
using System.Linq;
using SanGuo.Protocol;
using Xunit;
using static LoggedInClientFixture;

/// <summary>Ranking, from its building: the first board shows its rows with the players' names and levels, a
/// row's player detail shows, the second board's tab switches the window to that board, and the arena group's tab shows
/// its zone's rows with their power.</summary>
[Collection("client")]
public class RankJobTests : IClassFixture<LoggedInClientFixture>
{
    /// <summary>
    /// Gathers the text of every label with the given name under the board's Wrap; while the board
    /// isn't shown it returns an empty array, so polled conditions fail rather than throw.
    /// </summary>
    private static string[] RowTexts(string label)
    {
        HRSceneRankingWndComponent board = Shown<HRSceneRankingWndComponent>();
        if (board == null) return new string[0];
        return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(board.Wrap.GetComponentsInChildren<UILabel>(), l => l.name == label), l => l.text));
    }

    [Fact]
    public void BoardShowsItsRows()
    {
        Tap("procedure_need_rank");
        Assert.True(Until(() => System.Array.IndexOf(RowTexts("LabelName"), "[b]Cao Cao") >= 0));
        Assert.Contains("[b]80", RowTexts("LabelLv"));
        BackToCity();
    }

    [Fact]
    public void EachRowsPlayerDetailShowsItsPlayer()
    {
        Tap("procedure_need_rank");
        Assert.True(Until(() => System.Array.IndexOf(RowTexts("LabelName"), "[b]Cao Cao") >= 0));
        // Each entry gives the row's object name under Wrap, then the player's name and the power
        // shown in the detail; the first row's object is named Row0, the second 1.
        foreach (string[] row in new[] { new[] { "Row0", "Cao Cao", "50000" }, new[] { "1", "Sun Quan", "40000" } })
        {
            Click(Shown<HRSceneRankingWndComponent>().Wrap.transform.Find(row[0] + "/Item/SpriteIcon/Choose").gameObject);
            HRSceneRPGWndComponent detail = null;
            // The detail is read only once mBuyText3 has text, taken as the sign that its fields
            // are filled.
            Assert.True(Until(() => (detail = Shown<HRSceneRPGWndComponent>()) != null && detail.transform.Find("mBuyText3").GetComponent<UILabel>().text != ""));
            Assert.Equal("[b][4BE201]" + row[1], detail.transform.Find("mBuyText1").GetComponent<UILabel>().text);
            Assert.Equal("[b][CC5C00]" + row[2], detail.transform.Find("mBuyText2").GetComponent<UILabel>().text);
            Click(detail.transform.Find("No").gameObject);
            // Both windows are checked, so No must close the detail and leave the board open.
            Assert.True(Until(() => Shown<HRSceneRPGWndComponent>() == null && Shown<HRSceneRankingWndComponent>() != null), "No shuts the detail over the board");
        }
        Click(Shown<HRSceneRankingWndComponent>().transform.Find("CloseBtn").gameObject);
        Assert.True(Until(() => Shown<HRSceneRankingWndComponent>() == null && Shown<MainSceneWndComponent>() != null), "its close shuts the board");
        BackToCity();
    }

    [Fact]
    public void SecondBoardsTabShowsThatBoard()
    {
        Tap("procedure_need_rank");
        HRSceneRankingWndComponent board = null;
        // Waiting for board 1's rows first keeps the tab click from racing the opening page.
        Assert.True(Until(() => (board = Shown<HRSceneRankingWndComponent>()) != null && board.mNowChoose == 1 && System.Array.IndexOf(RowTexts("LabelName"), "[b]Cao Cao") >= 0)); // board 1's page has come
        Click(board.transform.Find("PanelLeft/Button/2").gameObject);
        // The switch is judged by board 2's entry appearing in RankProxy.mRankDatas, and then by
        // mNowChoose.
        Assert.True(Until(() => Game.GetProxy<RankProxy>(RankProxy.NAME).mRankDatas.ContainsKey(2)), "board 2's page comes");
        Assert.Equal(2, board.mNowChoose);
        BackToCity();
    }

    [Fact]
    public void ArenaGroupsTabShowsItsZonesRows()
    {
        Tap("procedure_need_rank");
        HRSceneRankingWndComponent board = null;
        Assert.True(Until(() => (board = Shown<HRSceneRankingWndComponent>()) != null && board.mNowChoose == 1 && System.Array.IndexOf(RowTexts("LabelName"), "[b]Cao Cao") >= 0)); // board 1's page has come
        Click(board.transform.Find("PanelLeft/Button/d").gameObject); // the arena group opens its first tab, board 5
        Assert.True(Until(() => System.Array.IndexOf(RowTexts("LabelFraction1"), "[b]50000") >= 0), "the arena zone's rows show");
        Assert.Equal(5, board.mNowChoose);
        // maxnum of 2 ties the two rows read below to the whole zone.
        Assert.Equal(2u, Game.GetProxy<RankProxy>(RankProxy.NAME).mRankDatas[5].maxnum); // the zone's two roles
        Assert.Equal(new[] { "[b]Cao Cao", "[b]Sun Quan" }, RowTexts("LabelName").Take(2));
        Assert.Equal("[b]40000", RowTexts("LabelFraction1")[1]);
        BackToCity();
    }
}

/// <summary>Ranking: a board page, the profiles for its rows, and a refused page.</summary>
[Collection("client")]
public class RankProxyTests : ClientProxyTestBase
{
    /// <summary>
    /// Starts each test from an empty mRankDatas, so a board left by an earlier test can't satisfy
    /// the asserts.
    /// </summary>
    private static RankProxy OpenedRanking()
    {
        RankProxy rank = Game.GetProxy<RankProxy>(RankProxy.NAME);
        rank.mRankDatas = new Dictionary<int, RankProxy.MainRankDatas>(); // as the ranking window does when it opens
        return rank;
    }

    /// <summary>
    /// Builds a one-row page for board type 1 whose rank-1 row belongs to uid; changing uid between
    /// deliveries shows whether a later page overwrites the row.
    /// </summary>
    private static NGAckRankList Page(uint uid)
    {
        NGAckRankList ack = new NGAckRankList { type = 1, total = 50, selfscore = 9 };
        ack.listdata.Add(new TRankItem { rank = 1, uid = uid, score = 900 });
        return ack;
    }

    [Fact]
    public void ProfileReplyFillsItsBoardAndKeepsTheRowAgainstALaterPage()
    {
        RankProxy rank = OpenedRanking();
        Deliver((int)NET_ID_DEFINE.ID.AckRankList, Page(77));
        NGAckRolesShowInfo profiles = new NGAckRolesShowInfo { sessionId = 1 };
        profiles.roles.Add(new RoleShowInfo { roleId = 77, roleName = "Lu", leagueName = "" });

        Deliver((int)NET_ID_DEFINE.ID.AckRolesShowInfo, profiles);
        Deliver((int)NET_ID_DEFINE.ID.AckRankList, Page(88)); // rank 1 already has a profile: left as it is

        // Rank 1 still reads Lu and 77 after the page for 88 arrives, so a row that already has
        // its profile is kept over a later page's row.
        Assert.Equal("Lu", rank.GetRankDatas(1, 1).data.roleName);
        Assert.Equal(77u, rank.GetRankDatas(1, 1).rankid);
    }

    [Fact]
    public void RefusedRankListMakesNoBoard()
    {
        RankProxy rank = OpenedRanking();
        using (NotificationsHeard notes = new NotificationsHeard(OPERATION.OP_ACK_RANK_LIST))
        {
            // The trailing 4 marks the reply as refused: neither a board nor the OP_ACK_RANK_LIST
            // notice may follow.
            Deliver((int)NET_ID_DEFINE.ID.AckRankList, Page(77), 4);

            Assert.Empty(rank.mRankDatas);
            Assert.False(notes.Saw(OPERATION.OP_ACK_RANK_LIST));
        }
    }
}

/// <summary>The rankings window from three rank buttons, each showing the server's rows: the tower's, the
/// snowman's and the guild dungeon's damage rank.</summary>
[Collection("client")]
public class RankingsWindowJobTests : IClassFixture<GuildMemberClient>
{
    /// <summary>
    /// Polls until the rank window shows and its first GuildWarRankItem's chosen column contains
    /// shown, keeping that row; every rank checked here has Cao Cao at rank 1.
    /// </summary>
    private static GuildWarRankItem FirstRow(System.Func<GuildWarRankItem, string> score, string shown)
    {
        GuildWarRankItem row = null;
        Assert.True(Until(() => Shown<GuildWarRankWndComponent>() != null && score(row = Shown<GuildWarRankWndComponent>().m_puiWarp.GetComponentInChildren<GuildWarRankItem>()).Contains(shown)), "the rank's rows show");
        Assert.Equal("[b]1", row.m_rank.text);
        Assert.Equal("[b]Cao Cao", row.m_name.text);
        return row;
    }

    [Fact]
    public void TowerRankShowsItsRows()
    {
        Tap("procedure_need_Tower");
        Assert.True(Until(() => Shown<HRSceneGetStarWndComponent>() != null));
        Click(Shown<HRSceneGetStarWndComponent>().transform.Find("MainPanel/TopLeft/BtnLeft2").gameObject);
        FirstRow(r => r.m_layer.text, "[b]30");
        BackToCity();
    }

    [Fact]
    public void SnowmanRankShowsItsRows()
    {
        Tap("procedure_need_Snowman");
        Assert.True(Until(() => Shown<SnowManWndComponent>() != null));
        ClickBound("onClickRank");
        FirstRow(r => r.m_jifen.text, "30");
        BackToCity();
    }

    [Fact]
    public void GuildDungeonDamageRankShowsItsRows()
    {
        Click(GuildDungeonTests.OpenMap().transform.Find("RankingButton1").gameObject);
        FirstRow(r => r.m_damage.text, "[b]5000");
        BackToCity();
    }
}
