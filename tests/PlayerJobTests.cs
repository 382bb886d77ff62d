using System.Collections.Generic;
using CALNEREN.Custom;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.Protocol;
using Xunit;

/// <summary>Job 3, the main city and HUD: level-up notice and the stamina meal state.</summary>
[Collection("client")]
public class PlayerJobTests : ClientProxyTestBase
{
    [Fact]
    public void LevelUpNoticeIsKeptForThePopup()
    {
        using (NotificationsHeard heard = new NotificationsHeard(MsgID.msgid_gn_hero_nty_levelup))
        {
            Deliver((int)NET_ID_DEFINE.ID.GSNtyUpdateRoleLevel, new NGNtyLevelUp { oLevel = 4, nLevel = 5, oAp = 10, nAp = 40 });

            PlayerLvUpProxy lvUp = Game.GetProxy<PlayerLvUpProxy>(PlayerLvUpProxy.NAME);
            Assert.Equal(5u, lvUp.playerLvUpData.nLevel);
            Assert.Equal(40u, lvUp.playerLvUpData.nAp);
            Assert.Single(heard.Heard);
        }
    }

    [Fact]
    public void RefusedLevelUpNoticeChangesNothing()
    {
        using (NotificationsHeard heard = new NotificationsHeard(MsgID.msgid_gn_hero_nty_levelup))
        {
            Deliver((int)NET_ID_DEFINE.ID.GSNtyUpdateRoleLevel, new NGNtyLevelUp { nLevel = 5 }, 1);

            Assert.Null(Game.GetProxy<PlayerLvUpProxy>(PlayerLvUpProxy.NAME).playerLvUpData);
            Assert.Empty(heard.Heard);
        }
    }

    [Fact]
    public void BunStateReplyIsKeptForTheMealButton()
    {
        using (NotificationsHeard heard = new NotificationsHeard(0xD00A))
        {
            Deliver(0xD00A, new NGAckGetBunState { bunStateAM = 1, bunStatePM = 0 });

            NGAckGetBunState state = Game.GetProxy<PlayerProxy>(PlayerProxy.NAME).bunState;
            Assert.Equal(1, state.bunStateAM);
            Assert.Equal(0, state.bunStatePM);
            Assert.Single(heard.Heard);
        }
    }
}

/// <summary>Job 3, the HUD: the "+" by the stamina opens the buy window, a buy goes out and the HUD shows the new stamina.</summary>
[Collection("client")]
public class HudJobTests : IClassFixture<LoggedInClientFixture>
{
    [Fact]
    public void BuyingStaminaShowsTheNewAmount()
    {
        LoggedInClientFixture.BackToCity();
        Game.GetUIManager().CloseWnd(MainSceneWnd.NAME); // the main window opened before the recruit info came, so it binds its buttons when it opens again
        Game.GetUIManager().OpenWnd(MainSceneWnd.NAME);
        LoggedInClientFixture.Until(() => LoggedInClientFixture.Shown<MainSceneWndComponent>() != null);

        LoggedInClientFixture.ClickBound("OnClickAddStaminaBtn");
        LoggedInClientFixture.Until(() => LoggedInClientFixture.Shown<CoinBuyUseTipsWndComponent>() != null);
        CoinBuyUseTipsWndComponent buy = LoggedInClientFixture.Shown<CoinBuyUseTipsWndComponent>();
        Assert.Equal("[b]120", buy.oneBuyCountLabel.text);

        using (NotificationsHeard tips = new NotificationsHeard(GameCommand.SHOW_ERRORCODESTRINGTIPS))
        {
            LoggedInClientFixture.ClickBound("OnClickBuy");
            LoggedInClientFixture.Until(() => Game.GetProxy<PlayerProxy>(PlayerProxy.NAME).playerBaseInfo.stamina == 220);

            Assert.Equal(Game.GetLanguageByKeyValue("ErrorCode0019", 120), tips.Last(GameCommand.SHOW_ERRORCODESTRINGTIPS).Body);
            Assert.Contains("220", LoggedInClientFixture.Shown<MainSceneWndComponent>().stamina.text);
            Assert.Equal(Game.GetLanguageByKey("ErrorCode0016") + "2/3", buy.limitBuyLabel.text);
        }
    }
}
