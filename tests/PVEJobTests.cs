/*
 * Checks PVE chapters and fights in two ways. The ClientProxyTestBase class hands server replies
 * straight to the client with Deliver and reads the notifications and proxy state they produce.
 * The fixture classes walk a logged-in client from the main city through the chapter map, the
 * chapter's points and a scene window, waiting on each with Until. PVEFightJobTests holds the
 * walking helpers, which the chapter and sweep classes reuse, and the sweep class builds its own
 * server and files and logs in itself.
 */
using System.Linq;
using Battle;
using SanGuo.Protocol;
using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>PVE chapters and the PVE battle: the replies as the game server sends them.</summary>
[Collection("client")]
public class PVEJobTests : ClientProxyTestBase
{
    [Fact]
    public void ChapterBoxIsAnnouncedOnlyWhenTheServerGivesIt()
    {
        using (NotificationsHeard heard = new NotificationsHeard(CommandList.RESPONSE_CHAPTER_BOX))
        {
            // The third argument of Deliver reaches the reply head's uMsgErrno, as the
            // refused-submit test below checks. With it set to 1 no chapter box notification may
            // follow; without it exactly one does.
            Deliver((int)NET_ID_DEFINE.ID.AckChapterBox, null, 1);
            Assert.Empty(heard.Heard);

            Deliver((int)NET_ID_DEFINE.ID.AckChapterBox, null);
            Assert.Single(heard.Heard);
        }
    }

    [Fact]
    public void RefusedSubmitIsReportedToTheResultScreen()
    {
        using (NotificationsHeard heard = new NotificationsHeard(CommandList.RESPONSE_CARBON_BATTLE_SUBMIT))
        {
            // The error number must come through unchanged in the notification's NetEventData,
            // where the result screen reads it.
            Deliver((int)NET_ID_DEFINE.ID.AckCarbonBattleSubmit, null, 0xB30A);

            NetEventData body = (NetEventData)Assert.Single(heard.Heard).Body;
            Assert.Equal(0xB30Au, body.head.uMsgErrno);
        }
    }

    /// <summary>Builds scene 4's info on the chapter list, as the map window does for the scene the list names (PVEUIWnd).</summary>
    private class SceneOnTheList : CALNEREN.Patterns.Mediator, System.IDisposable
    {
        /// <summary>
        /// Set only inside HandleNotification, so it stays null if the chapter list notification
        /// never arrives.
        /// </summary>
        public PVEProxy.ChapterScene Scene;
        /// <summary>
        /// Registering in the constructor and removing in Dispose ties the mediator's life to the
        /// using block, so it hears notifications only while its test runs.
        /// </summary>
        public SceneOnTheList() : base("PVEJobTests.SceneOnTheList") { CALNEREN.Custom.CustomFacade.Instance.RegisterMediator(this); }
        public override System.Collections.Generic.IList<int> ListNotificationInterests() { return new[] { CommandList.RESPONSE_CARBON_LIST }; }
        /// <summary>
        /// Reads scene 4 at the moment the notification is handled, so the test sees the proxy's
        /// state at notification time rather than after.
        /// </summary>
        public override void HandleNotification(CALNEREN.Interfaces.INotification n) { Scene = Game.GetProxy<PVEProxy>(PVEProxy.NAME).GetSceneBySceneID(4); }
        public void Dispose() { CALNEREN.Custom.CustomFacade.Instance.RemoveMediator(MediatorName); }
    }

    [Fact]
    public void ChapterListsFightCountsAreThereForItsListeners()
    {
        using (SceneOnTheList map = new SceneOnTheList())
        {
            // Chapter 20201 names scene 4, and the reset info gives scene 4 a fight count of 3.
            // The assert below passes only if the proxy applies the reset info before it raises
            // RESPONSE_CARBON_LIST.
            Deliver((int)NET_ID_DEFINE.ID.AckChapterList, new NGAckChapterList { curChapters = { new NGTChapRecord { chapterID = 20201, sceneID = 4 } }, sceneResetInfo = { new NGTSceneReset { sceneID = 4, curFightCount = 3 } } });
            Assert.Equal(3, map.Scene.curFightCount);
        }
    }
}

/// <summary>PVE chapters, from the main city's building in a client logged in against the server stand-in.</summary>
[Collection("client")]
public class PVEChapterJobTests : IClassFixture<LoggedInClientFixture>
{
    private readonly LoggedInClientFixture client;
    public PVEChapterJobTests(LoggedInClientFixture client) { this.client = client; }

    [Fact]
    public void HardSceneWithItsFightsUsedIsResetAtItsPrice()
    {
        BackToCity();
        Tap("procedure_need_fight");
        StateWndComponent map = null;
        Assert.True(Until(() => (map = Shown<StateWndComponent>()) != null && map.hardBtn.gameObject.activeInHierarchy), "the difficulty buttons show");
        Click(map.hardBtn.gameObject);
        // The hard map's first chapter shows 5/5 stars, against 5/10 on the normal map, so this
        // label tells the two apart.
        Assert.True(Until(() => map.stateObjList[0].transform.Find("Star1/StarLabel").GetComponent<UILabel>().text == "5/5"), "the hard chapter shows");
        Click(map.stateButtonList[0].gameObject);
        Assert.True(Until(() => Shown<ChapterPointInfoComponent>() != null));
        Click(Shown<ChapterPointInfoComponent>().bigPointBtn.gameObject);
        ChapterSceneWndComponent scene = null;
        Assert.True(Until(() => (scene = Shown<ChapterSceneWndComponent>()) != null && scene.resetBtn.gameObject.activeInHierarchy), "the reset button shows");
        // Before the reset the count reads 0/3, and the button's label is the language text
        // followed by the price, 20.
        Assert.Equal("[b]0/3", scene.resetCountLabel.text);
        Assert.Equal("[b]" + Game.GetLanguageByKey("CustomsPointUI00000020") + "20", scene.resetBtnLabel.text);

        Click(scene.resetBtn.gameObject);
        // Waits on the server's log for the request and reply text, since no window changes when
        // the reply arrives.
        Assert.True(Until(() => client.ServerLog().Contains("0xBA08 -> 0xBA09")), "the reset is sent and answered");
        // No window hears the reset's reply: the scene shows its new count when opened again.
        Click(scene.closeBtn.gameObject);
        Assert.True(Until(() => Shown<ChapterSceneWndComponent>() == null));
        Click(Shown<ChapterPointInfoComponent>().bigPointBtn.gameObject);
        // Reopened, the scene reads its count again: 3/3, with the reset button hidden.
        Assert.True(Until(() => (scene = Shown<ChapterSceneWndComponent>()) != null && scene.resetCountLabel.text == "[b]3/3" && !scene.resetBtn.gameObject.activeSelf), "the scene's fights are back");
        Click(scene.closeBtn.gameObject);
        Click(map.normalBtn.gameObject);
        Assert.True(Until(() => map.stateObjList[0].transform.Find("Star1/StarLabel").GetComponent<UILabel>().text == "5/10"));
    }

    [Fact]
    public void MapShowsTheOpenChapterItsPointsAndAScene()
    {
        BackToCity();
        Tap("procedure_need_fight");
        StateWndComponent map = null;
        Assert.True(Until(() => (map = Shown<StateWndComponent>()) != null && map.stateButtonList.Count > 0));
        Assert.Equal("5/10", map.stateObjList[0].transform.Find("Star1/StarLabel").GetComponent<UILabel>().text);

        Click(map.stateButtonList[0].gameObject);
        ChapterPointWndComponent points = null;
        Assert.True(Until(() => (points = Shown<ChapterPointWndComponent>()) != null && Shown<ChapterPointInfoComponent>() != null));
        Assert.Equal("[b]黄巾之乱", points.pointsDescLabel.text);

        Click(Shown<ChapterPointInfoComponent>().bigPointBtn.gameObject);
        ChapterSceneWndComponent scene = null;
        Assert.True(Until(() => (scene = Shown<ChapterSceneWndComponent>()) != null && scene.sceneName.text != ""));
        Assert.Equal("涿郡", scene.sceneName.text);

        ClickBound("OnClickSweepBtn");
        PVESweepDropWndComponent sweep = null;
        Assert.True(Until(() => (sweep = Shown<PVESweepDropWndComponent>()) != null));
        // The sweep window's drop list must hold a quantity label reading 2 in the game's label
        // markup.
        Assert.Contains(sweep.GetComponentsInChildren<UILabel>(), l => l.name == "quantity" && l.text == "[b]2[-]");
    }

    [Fact]
    public void ChapterBoxShowsItsRewardsAndOpens()
    {
        BackToCity();
        ChapterPointWndComponent points = PVEFightJobTests.OpenFirstChapter();

        Click(points.boxObjList[0]);
        ChapterPointBoxWndComponent box = null;
        Assert.True(Until(() => (box = Shown<ChapterPointBoxWndComponent>()) != null));
        Assert.Equal("5星宝箱", box.titleLabel.text);
        Assert.Equal(2, box.gridItemSet.transform.childCount);

        Click(box.getBtn);
        Assert.True(Until(() => Shown<ChapterPointBoxWndComponent>() == null));
        Click(points.boxObjList[0]);
        Assert.True(Until(() => Shown<ChapterPointBoxWndComponent>() != null));
        // These checks read the component found on the first opening, so they depend on the window
        // showing that same component again.
        Assert.Equal("已领取", box.getLabel.text);
        Assert.False(box.getBtn.activeSelf);
    }
}

/// <summary>The PVE fight, from a scene's fight button: the ground comes back and the battle reads it.</summary>
[Collection("client")]
public class PVEFightJobTests : IClassFixture<LoggedInClientFixture>
{
    /// <summary>The player's way from the main city to the first chapter's stage points.</summary>
    internal static ChapterPointWndComponent OpenFirstChapter()
    {
        Tap("procedure_need_fight");
        StateWndComponent map = null;
        Assert.True(Until(() => (map = Shown<StateWndComponent>()) != null && map.stateButtonList.Count > 0));
        Click(map.stateButtonList[0].gameObject);
        Assert.True(Until(() => Shown<ChapterPointWndComponent>() != null && Shown<ChapterPointInfoComponent>() != null));
        return Shown<ChapterPointWndComponent>();
    }

    /// <summary>The player's way from the main city to the first chapter's first scene window.</summary>
    internal static void OpenFirstScene()
    {
        OpenFirstChapter();
        Click(Shown<ChapterPointInfoComponent>().bigPointBtn.gameObject);
        Assert.True(Until(() => Shown<ChapterSceneWndComponent>() != null));
    }

    /// <summary>The player's way from the main city to the first scene's fight, until the battle has its ground.</summary>
    internal static BattleSourceImpl StartFight(BattleScene battle)
    {
        OpenFirstScene();
        ClickBound("OnClickBattleBtn");
        // mBattleSource is private, so the battle's ground is read by reflection; it stays null
        // until the ground has come back, and the wait allows 600 frames.
        System.Reflection.FieldInfo source = typeof(BattleScene).GetField("mBattleSource", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        Assert.True(Until(() => source.GetValue(battle) != null, 600));
        return (BattleSourceImpl)source.GetValue(battle);
    }

    [Fact]
    public void FightButtonBringsTheGroundToTheBattle()
    {
        BackToCity();
        BattleSourceImpl ground = StartFight(Game.GetScenesManager().GetBattleScene());
        // The ground passes its version check and its first enemy formation's first unit is 2,
        // while the scene loading window is still showing.
        Assert.True(ground.CheckVersion());
        Assert.Equal(2u, ground.GetGroundInfo().enemyForms[0].units[0]);
        Assert.NotNull(Shown<SceneLoadWndComponent>());
    }

    /// <summary>The PVE fight past the fight's scene (not written), from the calls its fight end makes: the submit's
    /// result push shows its rewards and stars, and the next button the loot cards, the picked one the pushed drop.</summary>
    [Fact]
    public void FightEndShowsTheResultAndTheLootCards()
    {
        BackToCity();
        BattleScene battle = Game.GetScenesManager().GetBattleScene();
        StartFight(battle);
        // FightEnds takes the place of the fight scene's end: it runs this submit, calls
        // BattleFightEnd and waits until the result window holds two rewards.
        PVEUIResultWndComponent result = FightEnds(b => b.SendCarbonBattleSubmit(true));
        Assert.NotNull(result.rewardAttachObj.transform.Find("10201"));
        Assert.Equal(3, Shown<BattleResultWinComponent>().winObj.transform.childCount);

        ClickBound("OnClickNextCoustomBtn");
        BattleLotteryWndComponent loot = null;
        Assert.True(Until(() => (loot = Shown<BattleLotteryWndComponent>()) != null && loot.tipsLabel.activeSelf));
        ClickBound("onClickLeftItem");
        // Picking the left card must bring three quantity labels into the loot window, one of them
        // the pushed drop of 2.
        Assert.True(Until(() => loot.GetComponentsInChildren<UILabel>().Count(l => l.name == "quantity") == 3));
        Assert.Contains(loot.GetComponentsInChildren<UILabel>(), l => l.name == "quantity" && l.text == "[b]2[-]");
    }
}

/// <summary>PVE chapters: a sweep without sweep tickets is refused with its tip (the shipped data without the tickets).</summary>
[Collection("client")]
public class PVESweepWithoutTicketsTests : System.IDisposable
{
    private readonly GameServer.LocalServers servers = new GameServer.LocalServers();
    /// <summary>
    /// A fresh folder per instance keeps the client's files and the filtered data apart from other
    /// runs; Dispose deletes it, ignoring an IOException.
    /// </summary>
    private readonly string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "sweep-tests-" + System.Guid.NewGuid().ToString("N"));

    public PVESweepWithoutTicketsTests()
    {
        // Any client left by an earlier class is torn down first, so LogIn in the test starts a
        // new one.
        StartTests.TearDownClient();
        // SetUpFiles writes the client's run-time files and returns the HTTP port it put in
        // Config.xml, which the server is then started on.
        int httpPort = SetUpFiles(dir);
        servers.DataFile = System.IO.Path.Combine(dir, "ServerData.txt");
        // Copies the data file next to the test assembly, leaving out every line that mentions tid
        // 10202, so the role starts without that item.
        System.IO.File.WriteAllLines(servers.DataFile, System.Linq.Enumerable.Where(System.IO.File.ReadAllLines(System.IO.Path.Combine(System.AppContext.BaseDirectory, "ServerData.txt")), l => !l.Contains("\"tid\":10202")));
        servers.Log = System.IO.TextWriter.Null;
        servers.Start(httpPort, 0, 0, "1.0.0");
    }

    public void Dispose()
    {
        StartTests.TearDownClient();
        servers.Stop();
        try { System.IO.Directory.Delete(dir, true); } catch (System.IO.IOException) { }
    }

    [Fact]
    public void SweepIsRefusedWithTheTicketTip()
    {
        Assert.True(LogIn("sweeptest01"));
        PVEFightJobTests.OpenFirstScene();

        ClickBound("OnClickSweepBtn");
        TextTipsComponent tip = null;
        Assert.True(Until(() => (tip = Shown<TextTipsComponent>()) != null));
        Assert.Equal("扫荡券不足", tip.contentLabel.text);
        Assert.Null(Shown<PVESweepDropWndComponent>());
    }
}
