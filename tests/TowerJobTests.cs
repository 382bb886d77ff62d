using SanGuo.Protocol;
using static LoggedInClientFixture;
using Xunit;

/// <summary>Job 24: the tower; the tower info, and a refused fight commit.</summary>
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

/// <summary>Jobs 24 and 20: below their levels the tower and the artifact building only tell the level they open at.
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
