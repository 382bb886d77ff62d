using SanGuo.Protocol;
using Xunit;
using static LoggedInClientFixture;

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
}

/// <summary>Job 19, recruit, from the main city's building in a client logged in against the server stand-in.</summary>
[Collection("client")]
public class RecruitDrawJobTests : IClassFixture<LoggedInClientFixture>
{
    [Fact]
    public void WindowShowsThePricesAndADrawBringsTheHero()
    {
        BackToCity();
        Tap("procedure_need_recruit");
        HeroRecruitWndComponent recruit = null;
        Assert.True(Until(() => (recruit = Shown<HeroRecruitWndComponent>()) != null && recruit.purpleTimeLable.text != ""));
        Assert.Equal("[b][ffdb00]2520", recruit.diaUseTen.text);
        Assert.Equal("本次必得紫将", recruit.purpleTimeLable.text);

        Click(recruit.oneBtn);
        HeroRecruitProxy proxy = Game.GetProxy<HeroRecruitProxy>(HeroRecruitProxy.NAME);
        Assert.True(Until(() => proxy.heroRec != null && proxy.heroRec.Count == 1));
        Assert.Equal(1003u, proxy.heroRec[0].tid);
    }
}
