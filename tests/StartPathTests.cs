/*
 * Drives a logged-in client through two other ways out of the main city: logging out through the
 * player info window and then entering again with the same account, and a game-server link dropped
 * while a bag request waits. Both tests use one LoggedInClientFixture for the class, which
 * supplies the account name and the server log. The helpers Until, Shown, Click and ClickBound
 * come from that fixture through the static import. The server log is the only view of what the
 * server saw, so assertions match text patterns in it.
 */
using System.Text.RegularExpressions;
using SanGuo.DataCenter.Proxy;
using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>The start's other paths from the main city: logout and relogin, a link the game server drops.</summary>
[Collection("client")]
public class StartPathTests : IClassFixture<LoggedInClientFixture>
{
    /// <summary>
    /// Shared by every test in the class, so each test runs on the same logged-in client.
    /// </summary>
    private readonly LoggedInClientFixture client;

    public StartPathTests(LoggedInClientFixture client) { this.client = client; }

    [Fact]
    public void LogoutReturnsToTheLobbyAndTheSameAccountEntersItsRoleAgain()
    {
        ClickBound("OnClickRoleInfoBtn");
        Assert.True(Until(() => Shown<RoleInfoWndComponent>() != null), "the player info window opens");
        ClickBound("OnClickBackLoginBtn");
        Assert.True(Until(() => Shown<HRSceneTipConfirmationWndComponent>() != null), "the logout is to be confirmed");
        // Btn1 is the button that confirms; the lobby check below passes only once the logout has
        // gone through.
        Click(Shown<HRSceneTipConfirmationWndComponent>().transform.Find("Btn1").gameObject);

        AccountWndComponent account = null;
        // account is assigned inside the predicate, so the window found on the poll that succeeds
        // is the one typed into. Requiring the Lobby level keeps a window from the previous scene
        // from satisfying the wait.
        Assert.True(Until(() => Application.loadedLevelName == "Lobby" && (account = Shown<AccountWndComponent>()) != null), "the lobby's account window opens");
        Assert.Contains("[game] logout " + client.Account, client.ServerLog());
        account.accountInput.value = client.Account;
        Click(account.okBtn.gameObject);
        LoginWndComponent login = null;
        Assert.True(Until(() => (login = Shown<LoginWndComponent>()) != null && login.goBtnEnterGame.activeInHierarchy), "the server list and \"enter game\"");
        Click(login.goBtnEnterGame);

        Assert.True(Until(() => PlayerProxy.isAllDataInit && Application.loadedLevelName.StartsWith("MainScene") && Shown<MainSceneWndComponent>() != null), "the main city again");
        // The first login found no role (SUCCESS_FIRST); this one enters the role it created.
        Assert.Single(Regex.Matches(client.ServerLog(), "\\[game\\] login " + client.Account + " -> ERROR_LOGINGAME_RESID_SUCCESS\\b"));
        // Exactly one role creation across both logins shows the second login entered the existing
        // role instead of creating another one.
        Assert.Single(Regex.Matches(client.ServerLog(), "create role .* for " + client.Account));
    }

    [Fact]
    public void DroppedLinkReconnectsAtOnceAndResendsTheWaitingRequest()
    {
        // The links drop before the request is sent, so the request waits until the client notices
        // the loss and reconnects.
        client.Servers.DropGameLinks();
        Game.GetProxy<PlayerBagProxy>(PlayerBagProxy.NAME).SendReqBagItems();

        // The stall's own reconnect would come only after 20 s; 150 frames are 5 s.
        Assert.True(Until(() => Regex.IsMatch(client.ServerLog(), "relogin " + client.Account + " -> ERROR_LOGINGAME_RESID_SUCCESS.*0xB401 -> 0xB402", RegexOptions.Singleline), 150),
            "relogin, then the bag request is sent again and answered");
        // Once the log matches, the socket must still report a live game connection, not just have
        // answered once.
        Assert.True(Game.GetNetManager().GetNetSocket().IsConnectGameServer());
    }
}
