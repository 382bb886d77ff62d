using SanGuo.Protocol;
using UnityEngine;
using static LoggedInClientFixture;
using Xunit;

/// <summary>The tower; the tower info, and a refused fight commit.</summary>
[Collection("client")]
public class TowerJobTests : ClientProxyTestBase
{
    [Fact]
    public void TowerInfoSetsTheFloor()
    {
        using (NotificationsHeard notes = new NotificationsHeard(GSHeadCode.NAC_ACK_GET_STAR_BASE_INFO))
        {
            Deliver(0xF002, new NGAckGetStarBaseInfo { unCurLayer = 6 });

            Assert.Equal(6, Game.GetProxy<GetStarProxy>(GetStarProxy.NAME).mGetStarNowFloor);
            Assert.True(notes.Saw(GSHeadCode.NAC_ACK_GET_STAR_BASE_INFO));
        }
    }

    [Fact]
    public void OnlyARefusedCommitIsAnnounced()
    {
        using (NotificationsHeard notes = new NotificationsHeard(GSHeadCode.NAC_ACK_GET_STAR_COMMIT_FIGHT))
        {
            Deliver(0xF010, null);
            Assert.Empty(notes.Heard);

            Deliver(0xF010, null, 9);
            Assert.Single(notes.Heard);
        }
    }
}

/// <summary>Below their levels the tower and the artifact building only tell the level they open at.
/// (The tower's floors need the tower scene's objects, an engine scene, so the tower runs no further here.)</summary>
[Collection("client")]
public class TowerLowLevelTests : IClassFixture<TowerLowLevelTests.NewRole>
{
    public class NewRole : LoggedInClientFixture
    {
        public NewRole() : base("NGNtyLoginInitInfo {\"level\":5}") { }
    }

    [Fact]
    public void TowerAndArtifactBelowTheirLevelsShowTheTip()
    {
        Tap("procedure_need_Tower");
        TextTipsComponent tip = null;
        Assert.True(Until(() => (tip = Shown<TextTipsComponent>()) != null && tip.contentLabel.text != ""));
        Assert.Equal("摘星楼20级开放", tip.contentLabel.text);

        Assert.True(Until(() => Shown<TextTipsComponent>() == null), "the tip goes");
        Tap("procedure_need_Artifact");
        Assert.True(Until(() => (tip = Shown<TextTipsComponent>()) != null));
        Assert.Equal("神器30级开放", tip.contentLabel.text);
        Assert.StartsWith("MainScene", UnityEngine.Application.loadedLevelName);
    }
}

/// <summary>The tower, from its building: its window opens and stops on the tower scene's objects (an engine
/// scene) before its base-info request (HRSceneGetStarWndComponent.Start), so the test sends that request as Start would.</summary>
internal static class Tower
{
    internal static HRSceneGetStarWndComponent Open()
    {
        Tap("procedure_need_Tower");
        HRSceneGetStarWndComponent tower = null;
        Assert.True(Until(() => (tower = Shown<HRSceneGetStarWndComponent>()) != null));
        Game.GetProxy<GetStarProxy>(GetStarProxy.NAME).SendAckGetStarBaseInfo();
        Assert.True(Until(() => Game.GetProxy<GetStarProxy>(GetStarProxy.NAME).mGetStarNowFloor == 2), "the role stands on floor 2");
        return tower;
    }
}

/// <summary>The tower's sweep: its button's confirmation sends it, the reply plays the sweep on the tower scene
/// (which clears the fought heroes from its spots), and the scene's wheel then opens the rewards of the floors cleared.</summary>
[Collection("client")]
public class TowerSweepJobTests : IClassFixture<LoggedInClientFixture>
{
    [Fact]
    public void SweepShowsTheClearedFloorsRewards()
    {
        HRSceneGetStarWndComponent tower = Tower.Open();
        GameObject scene = new GameObject("Scene"), spot = new GameObject("1"), hero = new GameObject("Hero"); // the scene's spot 1 and its hero
        spot.transform.parent = scene.transform;
        hero.transform.parent = spot.transform;

        Click(tower.transform.Find("Bottom/BtnDown1").gameObject); // the sweep button
        HRSceneTipConfirmationWndComponent ask = null;
        Assert.True(Until(() => (ask = Shown<HRSceneTipConfirmationWndComponent>()) != null), "the sweep is to be confirmed");
        Click(ask.transform.Find("Btn1").gameObject);
        Assert.True(Until(() => hero == null), "the sweep's reply plays the sweep");
        Object.Destroy(scene);
        Record.Exception(() => Call(tower, "OverMove1")); // the wheel's end: opens the rewards, then stops on the wheel
        GetStarSweepWndComponent rewards = null;
        Assert.True(Until(() => (rewards = Shown<GetStarSweepWndComponent>()) != null));
        Assert.Equal("[b]5[-]", rewards.wrap.GetComponentInChildren<UIIconManager>().quantity.text); // floor 1's reward
        BackToCity();
    }
}

/// <summary>The tower's record (BtnLeft3): floor 2's fight log gives each monster fought a row with its winners
/// of the lowest power and of the fewest rounds, and the monster not fought a row without them; a winner's replay loads its fight.</summary>
[Collection("client")]
public class TowerRecordJobTests : IClassFixture<LoggedInClientFixture>
{
    [Fact]
    public void RecordShowsTheFloorsFights()
    {
        HRSceneGetStarWndComponent tower = Tower.Open();
        Click(tower.transform.Find("MainPanel/TopLeft/BtnLeft3").gameObject);
        TopPVPRecordItemGetStar[] rows = null;
        Assert.True(Until(() => (rows = Shown<TopPVPRecordWndComponent>()?.GetComponentsInChildren<TopPVPRecordItemGetStar>())?.Length == 3), "a row for each monster");
        Assert.Equal(new[] { "[b]Cao Cao", "[b]12000", "[b]Liu Bei", "[b]3" }, new[] { rows[0].m_myname1.text, rows[0].m_power.text, rows[0].m_myname2.text, rows[0].m_winNum.text });
        Assert.Equal("[b]15000", rows[1].m_power.text);
        Assert.False(rows[2].m_labelParent.activeSelf);
        Press(rows[0].m_record2); // the fewest rounds' replay
        Assert.True(Until(() => Application.loadedLevelName == "scene1_fight", 600), "its report is answered and its fight level loads");
        BackToCity();
    }
}

/// <summary>The tower's fight: monster 1's line-up takes two heroes from its list, and its fight button's reply
/// takes the fight's ground to the battle (up to the battle scene).</summary>
[Collection("client")]
public class TowerFightJobTests : IClassFixture<LoggedInClientFixture>
{
    [Fact]
    public void FightReplyGoesToTheBattle()
    {
        HRSceneGetStarWndComponent tower = Tower.Open();
        Click(tower.transform.Find("MainPanel/1/BtnNPC").gameObject); // monster 1
        TowerEmbattleWndComponent lineUp = null;
        Assert.True(Until(() => (lineUp = Shown<TowerEmbattleWndComponent>()) != null));
        Click(lineUp.wrap.transform.Find("Row/Item").gameObject); // 1003
        Click(lineUp.wrap.transform.Find("Row/Item1").gameObject); // 1002, after 1005 (quality 2)
        Assert.Equal(new ulong[] { 1002, 0, 0, 1003, 0, 0 }, System.Array.ConvertAll(lineUp.efp, slot => slot.muid));
        Click(lineUp.combatBtn);

        Assert.True(Until(GuildBeastFightTests.BattleHasItsSource, 600), "the ground reaches the battle");
        Assert.True(Game.GetProxy<GetStarProxy>(GetStarProxy.NAME).inFight);
    }
}
