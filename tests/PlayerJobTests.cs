using System.Collections.Generic;
using CALNEREN.Custom;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.Protocol;
using Xunit;

/// <summary>The main city and HUD: a refused level-up notice; the clock's timed callbacks.</summary>
[Collection("client")]
public class PlayerJobTests : ClientProxyTestBase
{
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
    public void ACallbackThatSetsItselfAgainFiresAgain()
    {
        TimeManager clock = new UnityEngine.GameObject("TimeManager").AddComponent<TimeManager>();
        int fired = 0;
        TimeManager.Callback tick = null;
        tick = () => { fired++; clock.AddCallback(tick, 0.1f); };
        clock.AddCallback(tick, 0.1f);

        UnityEngine.Player.Run(30); // one second
        UnityEngine.Object.DestroyImmediate(clock.gameObject);

        Assert.True(fired >= 5, "fired " + fired + " times");
    }
}

/// <summary>The HUD: the "+" by the stamina opens the buy window, a buy goes out and the HUD shows the new stamina.</summary>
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

/// <summary>The bun building, with the server's clock at a given time: what a tap on it shows.</summary>
public abstract class BunJobTests<TClock> : IClassFixture<TClock> where TClock : LoggedInClientFixture
{
    protected readonly TClock client;
    protected BunJobTests(TClock client) { this.client = client; }

    /// <summary>Taps the bun building once the client's clock reads the hour, and gives the tip it shows.</summary>
    protected object TapTheBun(int hour)
    {
        LoggedInClientFixture.BackToCity();
        Assert.True(LoggedInClientFixture.Until(() => Game.GetTimeManager().serverDataTime().Hour == hour));
        using (NotificationsHeard tips = new NotificationsHeard(GameCommand.SHOW_ERRORCODESTRINGTIPS))
        {
            LoggedInClientFixture.Tap("procedure_need_bun");
            LoggedInClientFixture.Until(() => tips.Heard.Count > 0 && client.ServerLog().Contains("0xD007"), 30);
            return tips.Last(GameCommand.SHOW_ERRORCODESTRINGTIPS).Body;
        }
    }
}

/// <summary>The bun building at noon (12:30 CST): the meal is asked for and its stamina shown.</summary>
[Collection("client")]
public class BunMealJobTests : BunJobTests<BunMealJobTests.AtNoon>
{
    public class AtNoon : LoggedInClientFixture { public AtNoon() : base("NGAckKeepAlive {\"nowTime\":1797222600}") { } }
    public BunMealJobTests(AtNoon client) : base(client) { }

    [Fact]
    public void TheBunAtMealTimeGivesItsStamina()
    {
        Assert.Equal(string.Format(Game.GetLanguageByKey("AdditionalWord18"), 120), TapTheBun(12));
        Assert.Contains("0xD007 -> 0xD008", client.ServerLog());
    }
}

/// <summary>The bun building before the noon meal (10:00 CST): only its tip, no request.</summary>
[Collection("client")]
public class BunEarlyJobTests : BunJobTests<BunEarlyJobTests.AtTen>
{
    public class AtTen : LoggedInClientFixture { public AtTen() : base("NGAckKeepAlive {\"nowTime\":1797213600}") { } }
    public BunEarlyJobTests(AtTen client) : base(client) { }

    [Fact]
    public void TheBunBeforeMealTimeShowsItsTip()
    {
        Assert.Equal(Game.GetLanguageByKey("RecoverSpiritcode1"), TapTheBun(10));
        Assert.DoesNotContain("0xD007", client.ServerLog());
    }
}

/// <summary>The level-up push (here after each sweep): the next sweep's drops open the level-up popup.</summary>
[Collection("client")]
public class LevelUpPopupJobTests : IClassFixture<LevelUpPopupJobTests.LevelUpOnSweep>
{
    public class LevelUpOnSweep : LoggedInClientFixture
    {
        public LevelUpOnSweep() : base("push NGAckPVESweepDrop 0x621F NGNtyLevelUp", "NGNtyLevelUp {\"oLevel\":60,\"nLevel\":61,\"oAp\":100,\"nAp\":120}") { }
    }

    [Fact]
    public void TheLevelUpPushShowsThePopupWithTheLevels()
    {
        LoggedInClientFixture.BackToCity();
        PVEFightJobTests.OpenFirstScene();
        LoggedInClientFixture.ClickBound("OnClickSweepBtn");
        Assert.True(LoggedInClientFixture.Until(() => PlayerLvUpProxy.IfRefresh)); // the push came after the drops were shown

        LoggedInClientFixture.ClickBound("OnClickSweepBtn");
        PlayerLvUpWndComponent popup = null;
        Assert.True(LoggedInClientFixture.Until(() => (popup = LoggedInClientFixture.Shown<PlayerLvUpWndComponent>()) != null));
        Assert.Equal("[b]60[-]", popup.lv.oldValue.text);
        Assert.Equal("[b]61[-]", popup.lv.nextValue.text);
    }
}

