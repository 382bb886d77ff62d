using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.DataCenter.Proxy;
using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>The start: GameEntry in the stand-in player against the server stand-in, as a person logs in.</summary>
[Collection("client")]
public class StartTests : IDisposable
{
    /// <summary>Records the system notices the windows raise.</summary>
    private class NoticeProbe : Mediator
    {
        public readonly List<string> Notices = new List<string>();
        public NoticeProbe() : base("StartTests.NoticeProbe") { }
        public override IList<int> ListNotificationInterests() { return new List<int> { (int)ENotify.ECommon_ShowSystemNotice }; }
        public override void HandleNotification(INotification notification) { Notices.Add(notification.Body as string); }
    }

    private readonly GameServer.LocalServers servers = new GameServer.LocalServers();
    private readonly StringWriter serverLog = new StringWriter();
    private readonly string dir = Path.Combine(Path.GetTempPath(), "start-tests-" + Guid.NewGuid().ToString("N"));

    public StartTests()
    {
        TearDownClient();
        int httpPort = LoggedInClientFixture.SetUpFiles(dir);
        servers.Log = serverLog;
        servers.Start(httpPort, 0, 0, "1.0.0");
    }

    public void Dispose()
    {
        TearDownClient();
        servers.Stop();
        try { Directory.Delete(dir, true); } catch (IOException) { }
    }

    internal static int FreePort()
    {
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    /// <summary>The client's own teardown (as before its restart after a resource update), then a clean player.</summary>
    internal static void TearDownClient()
    {
        if (Game.GetNetManager() != null && Game.GetUIManager() != null && Game.GetScenesManager() != null)
        {
            Game.GetNetManager().Reset();
            Game.GetNetManager().ClearProxys();
            Game.GetUIManager().CloseAllWnd();
            Game.GetUIManager().ClearWnds();
            Game.GetScenesManager().ClearMediators();
            Game.GetUIManager().DestoryUIRootObj();
            CALNEREN.Custom.CustomFacade.Instance.ClearProxys(); // while the NetManager they unsubscribe from is there
        }
        Game.Instance().DestoryGameObj();
        Player.Reset();
        PlayerProxy.isAllDataInit = false;
        // A fight stopped before its battle field (art the project lacks) throws in InterCmdCtrl.OnDestroy before it
        // clears its one-instance flag, and the next fight would refuse to start.
        typeof(Battle.InterCmdCtrl).GetField("msHasInstance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, false);
    }

    private string ServerLog() { lock (serverLog) return serverLog.ToString(); }

    /// <summary>Types the account into the account window and waits for the login window with the server list.</summary>
    private static LoginWndComponent LoginWindowFor(string typed)
    {
        StartGameEntry();
        Assert.True(Until(() => Shown<AccountWndComponent>() != null), "the account window opens");
        AccountWndComponent account = Shown<AccountWndComponent>();
        account.accountInput.value = typed;
        Click(account.okBtn.gameObject);

        LoginWndComponent login = null;
        Assert.True(Until(() => (login = Shown<LoginWndComponent>()) != null && login.goBtnEnterGame.activeInHierarchy
            && Game.GetProxy<ServerListProxy>(ServerListProxy.NAME).mServerDic.Count > 0), "the server list arrives");
        return login;
    }

    [Fact]
    public void NewAccountCreatesItsRoleAndReachesTheMainCity()
    {
        LoginWndComponent login = LoginWindowFor("tester01");
        Click(login.goBtnEnterGame);

        Assert.True(Until(() => Shown<SelectRoleWndComponent>() != null), "a new account is sent to role creation");
        Click(Shown<SelectRoleWndComponent>().transform.Find("BtnCreate").gameObject);

        Assert.True(Until(() => PlayerProxy.isAllDataInit && Shown<MainSceneWndComponent>() != null), "the initial data arrives and the main window opens (init " + PlayerProxy.isAllDataInit + ", level " + Application.loadedLevelName + ")");
        Assert.StartsWith("MainScene", Application.loadedLevelName);
        GameServerProxy gs = Facade.Instance.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
        Assert.Contains("create role 1 \"" + gs.UserID + "\" for tester01", ServerLog());
        PlayerProxy player = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        // The role is named after its user id until the player picks a name, and is shown with the "not yet named" text.
        Assert.True(player.playerBaseInfo.isOrgimalName);
        Assert.Equal(Game.GetLanguageByKey("LoginUI0019"), player.playerBaseInfo.name);
        Assert.Equal(player.playerBaseInfo.name, Shown<MainSceneWndComponent>().name.text);
    }

    [Fact]
    public void ANewAccountsFirstServerListShowsItsTopRangeOfServers()
    {
        Click(LoginWindowFor("tester02").goBtnServerList);

        ServerSelectWndComponent select = Shown<ServerSelectWndComponent>();
        Assert.Equal(Game.GetLanguageByKey("LoginUserUI1000004") + "[b]001-001", select.selectInterval.text);
        Assert.Contains("[b]Local", select.gridServerSet.GetComponentsInChildren<UILabel>(true).Select(l => l.text));
    }

    /// <summary>An English start whose notice address names no extension, or is missing: the account window still opens,
    /// and a file name without extension gets "EN.html" at its end.</summary>
    [Theory]
    [InlineData("http://127.0.0.1:{0}/notice", "GET /noticeEN.html")]
    [InlineData("", null)]
    public void EnglishStartTakesANoticeAddressWithoutExtension(string notice, string served)
    {
        string config = Path.Combine(Application.streamingAssetsPath, "Config.xml");
        string port = System.Text.RegularExpressions.Regex.Match(File.ReadAllText(config), "127.0.0.1:(\\d+)/notice").Groups[1].Value;
        File.WriteAllText(config, System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(config), "LoginNoticeURL=\"[^\"]*\"", "LoginNoticeURL=\"" + string.Format(notice, port) + "\""));
        StartGameEntry(e => e.languages = new List<SystemLanguage> { SystemLanguage.English });
        Assert.True(Until(() => Shown<AccountWndComponent>() != null), "the account window opens");
        Assert.True(served == null || Until(() => ServerLog().Contains(served)), "the server gets " + served);
    }

    [Theory]
    [InlineData("", "LoginCode0001")]
    [InlineData("abc12", "LoginCode0002")]
    public void AccountWindowRefusesAWrongNameAndSendsNothing(string typed, string messageKey)
    {
        StartGameEntry();
        NoticeProbe probe = new NoticeProbe();
        Facade.Instance.RegisterMediator(probe);
        try
        {
            Assert.True(Until(() => Shown<AccountWndComponent>() != null), "the account window opens");
            AccountWndComponent account = Shown<AccountWndComponent>();
            account.accountInput.value = typed;
            Click(account.okBtn.gameObject);
            Player.Run(60);

            Assert.Equal(new[] { Game.GetLanguageByKey(messageKey) }, probe.Notices);
            Assert.NotNull(Shown<AccountWndComponent>());
            Assert.True(string.IsNullOrEmpty(Game.GetSDKProxy().userID));
            Assert.DoesNotContain("serverlist", ServerLog());
            Assert.DoesNotContain("[lobby]", ServerLog());
        }
        finally
        {
            Facade.Instance.RemoveMediator(probe.MediatorName);
        }
    }
}
