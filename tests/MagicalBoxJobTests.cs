using SanGuo.Protocol;
using Xunit;
using static LoggedInClientFixture;

/// <summary>The magical box and the talent card draw.</summary>
[Collection("client")]
public class MagicalBoxJobTests : ClientProxyTestBase
{
    [Fact]
    public void BoxInfoGivesTheDrawsLeftInTheCycle()
    {
        using (NotificationsHeard notes = new NotificationsHeard(CommandList.NG_ACK_MAGICAL_BOX_INFO))
        {
            Deliver(CommandList.NG_ACK_MAGICAL_BOX_INFO, new NGAckMagicalBoxInfo { silverRemainTimes = 3, diamRemainTimes = 9 });

            HeroRecruitProxy proxy = Game.GetProxy<HeroRecruitProxy>(HeroRecruitProxy.NAME);
            Assert.Equal(7, proxy.MagicalNomalRemainTime);
            Assert.Equal(1, proxy.MagicalRareRemainTime);
            Assert.Equal(50, proxy.SilverTotal);
            Assert.True(notes.Saw(CommandList.NG_ACK_MAGICAL_BOX_INFO));
        }
    }
}

/// <summary>Talent cards, from the artifact building's panel in a client logged in against the server stand-in.
/// A throw's result plays on the card scene's board (an engine scene), so the test stops at the window's base info.</summary>
[Collection("client")]
public class TalentCardJobTests : IClassFixture<LoggedInClientFixture>
{
    [Fact]
    public void CardWindowShowsTheCoinsAndPrices()
    {
        BackToCity();
        Tap("procedure_need_Artifact");
        ClickBound("OnOpenTalentChooseCard");
        TalentChooseCardWndComponent cards = null;
        Assert.True(Until(() => (cards = Shown<TalentChooseCardWndComponent>()) != null && cards.talentCoin.text != ""));
        Assert.Equal("[b]40", cards.talentCoin.text);
        Assert.Equal("[b]20", cards.shooting_OnceCost.text);
        BackToCity();
    }
}

/// <summary>Talent cards: a reset, whose board comes back before the card scene (an engine scene) is found.</summary>
[Collection("client")]
public class TalentCardResetJobTests : IClassFixture<LoggedInClientFixture>
{
    [Fact]
    public void ResetBeforeTheCardSceneIsFoundFinishesItsRefresh()
    {
        BackToCity();
        Tap("procedure_need_Artifact");
        ClickBound("OnOpenTalentChooseCard");
        TalentChooseCardWndComponent cards = null;
        Assert.True(Until(() => (cards = Shown<TalentChooseCardWndComponent>()) != null && cards.talentCoin.text != ""));
        Click(cards.resetBtn); // a paid reset: 50 diamonds of the role's 10000
        Assert.True(cards.isOnClickRestBtn_manual, "the reset is sent");
        Assert.True(Until(() => !cards.isOnClickRestBtn_manual), "the board after the reset is taken as its refresh, to its end");
        BackToCity();
    }
}
