using SanGuo.Protocol;
using Xunit;

/// <summary>Jobs 7, 8 and 10, heroes: the hero list, a fight-soul level-up and the avatar icons.</summary>
[Collection("client")]
public class HeroJobTests : ClientProxyTestBase
{
    [Fact]
    public void EmptyHeroListReplyClearsTheHeroes()
    {
        using (NotificationsHeard heard = new NotificationsHeard((int)NGCmdType.NG_ACK_HEROLIST))
        {
            Deliver((int)NET_ID_DEFINE.ID.AckHeroList, new NGAckHeroList());

            Assert.Empty(Game.GetProxy<HeroProxy>(HeroProxy.NAME).heroBaseInfo);
            Assert.Single(heard.Heard);
        }
    }

    [Fact]
    public void RefusedFightSoulLevelUpIsNotAnnounced()
    {
        using (NotificationsHeard heard = new NotificationsHeard((int)NET_ID_DEFINE.ID.AckHeroFightSoulUpLevel))
        {
            Deliver((int)NET_ID_DEFINE.ID.AckHeroFightSoulUpLevel, new NGAckFightSoulLevelUp { dwHeroId = 1001, dwSkillId = 5 }, 1);

            Assert.Empty(heard.Heard);
        }
    }

    [Fact]
    public void FashionIconReplyListsOwnedHeroesAndServerIcons()
    {
        using (NotificationsHeard heard = new NotificationsHeard((int)NGCmdType.NG_ACK_FASHIONICON))
        {
            NGAckFashionICon ack = new NGAckFashionICon();
            ack.heroIcon.Add(2002);
            Deliver((int)NET_ID_DEFINE.ID.AckFashionIdList, ack);

            Assert.Equal(new ulong[] { 2002 }, Game.GetProxy<HeroProxy>(HeroProxy.NAME).PlayerHeadIcon);
            Assert.Single(heard.Heard);
        }
    }
}
