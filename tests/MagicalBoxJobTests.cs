using SanGuo.Protocol;
using Xunit;

/// <summary>Job 20: the magical box and the talent card draw.</summary>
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

    [Fact]
    public void TalentCardInfoSetsTheCoinAndTheCards()
    {
        // The card draw opens after the login data (0x6221), which made the player's base info.
        PlayerBaseInfo me = new PlayerBaseInfo(new NGNtyLoginInitInfo { userID = 1, level = 1, stRecoverTime = new TGameAPStaminaTime() });
        typeof(PlayerProxy).GetField("mPlayerBaseInfo", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(Game.GetProxy<PlayerProxy>(PlayerProxy.NAME), me);
        GSTAckExtractGiftBaseInfo ack = new GSTAckExtractGiftBaseInfo { exgiftscore = 40 };
        ack.extractlist.Add(new TExtractGiftItem { id = 3, ic = new IdCount() });
        using (NotificationsHeard notes = new NotificationsHeard(Protocol.GS_ACK_TALENT_CHOOSE_CARD_BASE_INFO))
        {
            Deliver(Protocol.GS_ACK_TALENT_CHOOSE_CARD_BASE_INFO, ack);

            Assert.Equal(40, Game.GetProxy<PlayerProxy>(PlayerProxy.NAME).playerBaseInfo.talentCoin);
            Assert.True(Game.GetProxy<TalentChooseCardProxy>(TalentChooseCardProxy.NAME).mTalentChooseCardBaseList.ContainsKey(3));
            Assert.True(notes.Saw(Protocol.GS_ACK_TALENT_CHOOSE_CARD_BASE_INFO));
        }
    }
}
