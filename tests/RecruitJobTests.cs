using System.Linq;
using SanGuo.Protocol;
using Xunit;
using static LoggedInClientFixture;

/// <summary>Recruiting heroes; the recruit info and a draw.</summary>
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

/// <summary>Recruit, from the main city's building in a client logged in against the server stand-in; below its VIP
/// level the limited recruit shows the level that opens it. The draws' result layer shows only with a draw's result.</summary>
[Collection("client")]
public class RecruitDrawJobTests : IClassFixture<LoggedInClientFixture>
{
    /// <summary>The player's way from the main city to the recruit window, once it has its recruit info.</summary>
    internal static HeroRecruitWndComponent OpenRecruit()
    {
        BackToCity();
        Tap("procedure_need_recruit");
        HeroRecruitWndComponent recruit = null;
        Assert.True(Until(() => (recruit = Shown<HeroRecruitWndComponent>()) != null && recruit.purpleTimeLable.text != ""));
        return recruit;
    }

    [Fact]
    public void WindowShowsThePricesAndADrawShowsTheHero()
    {
        HeroRecruitWndComponent recruit = OpenRecruit();
        Assert.Equal("[b][ffdb00]2520", recruit.diaUseTen.text);
        Assert.Equal("本次必得紫将", recruit.purpleTimeLable.text);
        Assert.False(recruit.oneTenShare.activeSelf, "the hall opens without the draws' result layer");

        Click(recruit.oneBtn);
        ShowHeroInfoWnd card = null;
        Assert.True(Until(() => (card = Shown<ShowHeroInfoWnd>()) != null && card.name.text != ""));
        Assert.Equal("[b]石岩", card.name.text);
        Assert.True(recruit.oneTenShare.activeSelf);
    }

    [Fact]
    public void LimitedDrawBelowItsVipLevelShowsTheTip()
    {
        HeroRecruitWndComponent recruit = OpenRecruit();
        using (NotificationsHeard tips = new NotificationsHeard(GameCommand.SHOW_ERRORCODESTRINGTIPS))
        {
            Click(recruit.oneBtn_limit); // VIP 0: VipFunction's OpenRecruit is 0
            Assert.True(Until(() => tips.Saw(GameCommand.SHOW_ERRORCODESTRINGTIPS)), "the text tip shows");
            Assert.Equal(Game.GetLanguageByKeyValue("Lottery1000008", 5), tips.Last(GameCommand.SHOW_ERRORCODESTRINGTIPS).Body);
        }
        BackToCity();
    }
}

/// <summary>The limited recruit at VIP 5 (VipFunction's OpenRecruit 1 from there, RecruitBase 19): a limited draw shows its hero's card.</summary>
[Collection("client")]
public class RecruitLimitedDrawJobTests : IClassFixture<RecruitLimitedDrawJobTests.Vip5>
{
    public class Vip5 : LoggedInClientFixture
    {
        public Vip5() : base("NGNtyLoginInitInfo {\"vipLevel\":5}") { }
    }

    [Fact]
    public void LimitedDrawShowsTheHero()
    {
        HeroRecruitWndComponent recruit = RecruitDrawJobTests.OpenRecruit();

        Click(recruit.oneBtn_limit);
        ShowHeroInfoWnd card = null;
        Assert.True(Until(() => (card = Shown<ShowHeroInfoWnd>()) != null && card.name.text != ""));
        Assert.Equal("[b]石岩", card.name.text);
    }
}

/// <summary>Ten draws: the ten heroes drawn show on their cards, the rare one first in its showcase.</summary>
[Collection("client")]
public class RecruitTenDrawJobTests : IClassFixture<RecruitTenDrawJobTests.TenHeroes>
{
    public class TenHeroes : LoggedInClientFixture
    {
        public TenHeroes() : base("NGAckHeroRecruit {\"len\":[" + string.Join(",", Enumerable.Repeat("{\"tid\":1001,\"status\":0,\"count\":1}", 9)) + "]}") { }
    }

    [Fact]
    public void TenDrawsShowTheTenHeroes()
    {
        HeroRecruitWndComponent recruit = RecruitDrawJobTests.OpenRecruit();

        Click(recruit.tenBtn);
        ShowPurpleHeroInfo rare = null;
        Assert.True(Until(() => (rare = Shown<ShowPurpleHeroInfo>()) != null && rare.name.text != ""));
        Assert.Equal("[b]石岩", rare.name.text);
        ShowTenHeroWndComponent ten = recruit.ten.GetComponent<ShowTenHeroWndComponent>();
        Assert.Equal(new[] { "[b]石岩" }.Concat(Enumerable.Repeat("[b]青锋", 9)), ten.infoPosList.Take(10).Select(p => p.Find("InfoItem(Clone)/name").GetComponent<UILabel>().text));
    }
}

/// <summary>Recruit, once the forced guide is done (windows push back-key handlers only then): a draw again from
/// the one-draw result keeps one back-key handler for the result, which its sure takes away.</summary>
[Collection("client")]
public class RecruitBackKeyTests : IClassFixture<LoggedInClientFixture>
{
    [Fact]
    public void DrawAgainAndSureLeaveNoBackKeyHandlerBehind()
    {
        System.Collections.ICollection handlers = BackKeyHandlersWithoutTheGuide();
        HeroRecruitWndComponent recruit = RecruitDrawJobTests.OpenRecruit();
        int before = handlers.Count;
        ShowOneHeroWndComponent one = recruit.one.GetComponent<ShowOneHeroWndComponent>();
        Click(recruit.oneBtn);
        Assert.True(Until(() => Shown<ShowHeroInfoWnd>() != null && Shown<ShowHeroInfoWnd>().name.text != ""), "the draw shows its hero");
        Click(one.againBtn);
        Assert.Null(Shown<ShowHeroInfoWnd>());
        Assert.True(Until(() => Shown<ShowHeroInfoWnd>() != null && Shown<ShowHeroInfoWnd>().name.text != ""), "the draw again shows its hero");
        Click(one.sureBtn);
        Assert.True(Until(() => recruit.main.activeSelf), "the sure goes back to the hall");
        Assert.Equal(before, handlers.Count);
        BackToCity();
    }
}
