using SanGuo.Protocol;
using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>A refused trial report.</summary>
[Collection("client")]
public class HeroTrialJobTests : ClientProxyTestBase
{
    [Fact]
    public void RefusedReportEndsTheLoading()
    {
        using (NotificationsHeard notes = new NotificationsHeard(1245187, CMD2_T.CMD_SC_REQ_HERO_TRIALS))
        {
            Deliver(0xBF02, new NGAckTrials(), 4);

            Assert.True(notes.Saw(1245187));
            Assert.Null(Game.GetProxy<HeroTrialProxy>(HeroTrialProxy.NAME).trialTollgate);
        }
    }

    [Fact]
    public void ALoopingLineWaitsForItsLaterMoveBeforeStartingAgain()
    {
        TrialSceneMoveTilesComponent tiles = new GameObject("Tiles").AddComponent<TrialSceneMoveTilesComponent>();
        Transform line = new GameObject("Line1").transform;
        line.parent = tiles.transform;
        Transform[] tile = new Transform[2];
        for (int m = 0; m < 2; m++)
        {
            tile[m] = new GameObject("Move" + (m + 1)).transform;
            tile[m].parent = line;
            foreach (string name in new[] { "Area1", "Layer1", "Tile1" }) { Transform child = new GameObject(name).transform; child.parent = tile[m]; tile[m] = child; }
        }
        tiles.loop = true; tiles.moveGapTime = 10f; tiles.tileMoveTime = 1f; tiles.stayTime = 1f;
        tiles.Init();

        tiles.PlayLine(1);
        for (int i = 0; i < 8; i++) Player.Step(0.5f); // move 1's tile has risen and come back; move 2's has not risen yet

        Assert.Equal(0f, tile[0].localPosition.y);
        Object.DestroyImmediate(tiles.gameObject);
    }
}

/// <summary>The hero trial, from its building: the trial scene's window opens with the round's rivals (the
/// tiles they stand on are the trial scene's own objects), the next rival's lineup shows once his spot is chosen, and a
/// challenge saves its lineup; past the fight's scene the result window shows the fight's rewards and the leader's health.</summary>
[Collection("client")]
public class HeroTrialFromBuildingTests : IClassFixture<LoggedInClientFixture>
{
    private readonly LoggedInClientFixture client;
    public HeroTrialFromBuildingTests(LoggedInClientFixture client) { this.client = client; }

    [Fact]
    public void RivalsArriveAndAChallengeSavesItsLineup()
    {
        Tap("procedure_need_trial");
        HeroTrialProxy proxy = Game.GetProxy<HeroTrialProxy>(HeroTrialProxy.NAME);
        Assert.True(Until(() => Shown<UI_HeroTrailWndComponent>() != null && proxy.trialTollgate != null), "the trial window opens with the round's report");
        Assert.Equal(new[] { "Cao Cao", "Sun Quan", "Liu Bei", "Yuan Shao", "Lu Bu" }, proxy.trialTollgate.trialsRecordList.ConvertAll(r => r.szName).ToArray());
        Assert.Equal(20002ul, proxy.trialTollgate.currentEmeny);
        Assert.Equal(HeroTrialProxy.DropPrizeBox.OpenSate.CLOSE, proxy.trialTollgate.box.openSate);

        // The rival's spot is an object of the trial scene (KEY_spotGrp1); its click runs HeroModelMoveOver.
        UI_TrialFightWnd fight = Shown<UI_HeroTrailWndComponent>().fightWnd;
        Call(Shown<UI_HeroTrailWndComponent>(), "HeroModelMoveOver", proxy.trialTollgate.currentEmeny);
        Assert.True(Until(() => fight.enemyName.text == "[b]Sun Quan[-]"), "the rival's lineup shows");
        Assert.Equal("[b]40000[-]", fight.enemyFight.text);

        ClickBound("MSGChallenge");
        Assert.True(Until(() => client.ServerLog().Contains("0xBF09 -> 0xBF0A")), "the challenge's lineup is saved");

        // The trial scene's call once the hero reached the rival, then the fight scene's fight end (the scenes are not written).
        BattleScene battle = Game.GetScenesManager().GetBattleScene();
        battle.EnterTrialsBattle(proxy.trialTollgate.currentEmeny);
        Assert.True(Until(() => client.ServerLog().Contains("0xBF15 -> 0xBF16"), 600), "the fight gets its ground");
        PVEUIResultWndComponent result = FightEnds(b => b.SendTrialBattleSubmit(true));
        Assert.NotNull(result.rewardAttachObj.transform.Find("10201"));
        Assert.True(Until(() => result.leaderAttachObj.GetComponentInChildren<BattleHeroExpProgress>().progressBar.value == 1), "the leader's health bar once the lineup's state comes");
        BackToCity();
    }
}
