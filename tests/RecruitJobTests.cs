using SanGuo.Protocol;
using Xunit;

/// <summary>Job 19: recruiting heroes; the recruit info and a draw.</summary>
[Collection("client")]
public class RecruitJobTests : ClientProxyTestBase
{
    [Fact]
    public void RecruitInfoIsKeptAndBadgesRecount()
    {
        using (NotificationsHeard notes = new NotificationsHeard(CommandList.NG_ACK_HERO_RECRUIT_INFO, SysNotify.GOOD_WILL_HERO_RECRUIT_UPDATE))
        {
            Deliver(CommandList.NG_ACK_HERO_RECRUIT_INFO, new NGAckHeroRecruitInfo { last_time = 0, purple_times = 4 });

            HeroRecruitProxy proxy = Game.GetProxy<HeroRecruitProxy>(HeroRecruitProxy.NAME);
            Assert.Equal(1, proxy.CheckRecruitUpdate());
            Assert.True(notes.Saw(CommandList.NG_ACK_HERO_RECRUIT_INFO));
            Assert.True(notes.Saw(SysNotify.GOOD_WILL_HERO_RECRUIT_UPDATE));
        }
    }

    [Fact]
    public void DrawReplyReachesTheRecruitWindow()
    {
        NGAckHeroRecruit ack = new NGAckHeroRecruit { purple_times = 2 };
        ack.len.Add(new NGTRecruitHero());
        using (NotificationsHeard notes = new NotificationsHeard(CommandList.NG_ACK_HERO_RECRUIT))
        {
            Deliver(0xCA04, ack);

            Assert.Single(notes.Heard);
            Assert.Single(((NGAckHeroRecruit)notes.Heard[0].Body).len);
        }
    }
}
