using SanGuo.Protocol;
using Xunit;

/// <summary>Jobs 4 and 5, PVE chapters and the PVE battle: the replies as the game server sends them.</summary>
[Collection("client")]
public class PVEJobTests : ClientProxyTestBase
{
    [Fact]
    public void ChapterListReplyFillsStarsAndBoxes()
    {
        using (NotificationsHeard heard = new NotificationsHeard(CommandList.RESPONSE_CARBON_LIST))
        {
            NGAckChapterList ack = new NGAckChapterList();
            ack.boxes.Add(7);
            ack.sceneStars.Add(new NGTSceneStar { id = 101, count = 3 });
            Deliver((int)NET_ID_DEFINE.ID.AckChapterList, ack);

            PVEProxy pve = Game.GetProxy<PVEProxy>(PVEProxy.NAME);
            Assert.Equal(3, pve.sceneStarDic[101]);
            Assert.Equal(new uint[] { 7 }, pve.chapterAndSceneBoxs);
            Assert.Single(heard.Heard);
        }
    }

    [Fact]
    public void ChapterBoxIsAnnouncedOnlyWhenTheServerGivesIt()
    {
        using (NotificationsHeard heard = new NotificationsHeard(CommandList.RESPONSE_CHAPTER_BOX))
        {
            Deliver((int)NET_ID_DEFINE.ID.AckChapterBox, null, 1);
            Assert.Empty(heard.Heard);

            Deliver((int)NET_ID_DEFINE.ID.AckChapterBox, null);
            Assert.Single(heard.Heard);
        }
    }

    [Fact]
    public void BattleGroundReplyIsHandedToTheBattleWithItsBody()
    {
        using (NotificationsHeard heard = new NotificationsHeard(CommandList.RESPONSE_CARBON_BATTLE_GROUND))
        {
            Deliver((int)NET_ID_DEFINE.ID.AckCarbonBattleGround, new NGAckCarbonBattleGround { sceneID = 101 });

            NetEventData body = (NetEventData)Assert.Single(heard.Heard).Body;
            Assert.Equal((ushort)NET_ID_DEFINE.ID.AckCarbonBattleGround, body.head.uMsgCmd);
            Assert.True(body.len > 0);
        }
    }

    [Fact]
    public void RefusedSubmitIsReportedToTheResultScreen()
    {
        using (NotificationsHeard heard = new NotificationsHeard(CommandList.RESPONSE_CARBON_BATTLE_SUBMIT))
        {
            Deliver((int)NET_ID_DEFINE.ID.AckCarbonBattleSubmit, null, 0xB30A);

            NetEventData body = (NetEventData)Assert.Single(heard.Heard).Body;
            Assert.Equal(0xB30Au, body.head.uMsgErrno);
        }
    }
}
