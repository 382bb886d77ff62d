using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.DataCenter.Proxy;
using UnityEngine;
using Xunit;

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
        // The client's own run-time files, with Config.xml pointing at this run's ports.
        string shipped = Path.Combine(Application.dataPath, "StreamingAssets");
        string streaming = Path.Combine(dir, "StreamingAssets");
        Directory.CreateDirectory(Path.Combine(streaming, "Config"));
        File.Copy(Path.Combine(shipped, "Config", "config_build.ini.txt"), Path.Combine(streaming, "Config", "config_build.ini.txt"));
        File.Copy(Path.Combine(shipped, "Pay.xml"), Path.Combine(streaming, "Pay.xml"));
        int httpPort = FreePort();
        File.WriteAllText(Path.Combine(streaming, "Config.xml"), File.ReadAllText(Path.Combine(shipped, "Config.xml")).Replace("127.0.0.1:18080", "127.0.0.1:" + httpPort));
        Application.streamingAssetsPath = streaming;
        Application.persistentDataPath = Path.Combine(dir, "persistent");
        PlayerPrefs.DeleteAll();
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
    }

    /// <summary>The engine's part: the GameEntry object with its inspector values.</summary>
    private static void StartClient()
    {
        GameObject go = new GameObject("GameEntry");
        go.SetActive(false);
        GameEntry entry = go.AddComponent<GameEntry>();
        entry.playLocal = false;
        entry.languages = new List<SystemLanguage> { SystemLanguage.Chinese };
        entry.languageFonts = new List<UIFont> { new GameObject("Font").AddComponent<UIFont>() };
        entry.commonFonts = entry.languageFonts[0];
        go.SetActive(true);
    }

    private static T Shown<T>() where T : Component
    {
        T c = UnityEngine.Object.FindObjectOfType(typeof(T)) as T;
        return c != null && c.gameObject.activeInHierarchy ? c : null;
    }

    /// <summary>Steps frames at the engine's pace (so the network keeps up, as in a real player) until the condition holds, then a few more for the window to settle.</summary>
    private static bool Until(Func<bool> condition, int maxFrames = 900)
    {
        bool ok = Player.RunUntil(() => { System.Threading.Thread.Sleep((int)(Player.FrameTime * 1000)); return condition(); }, maxFrames);
        Player.Run(5);
        return ok;
    }

    private string ServerLog() { lock (serverLog) return serverLog.ToString(); }

    private static void Click(GameObject go) { UICamera.Notify(go, "OnClick", null); }

    [Fact]
    public void NewAccountCreatesItsRoleAndReachesTheMainCity()
    {
        StartClient();
        Assert.True(Until(() => Shown<AccountWndComponent>() != null), "the account window opens");
        AccountWndComponent account = Shown<AccountWndComponent>();
        account.accountInput.value = "tester01";
        Click(account.okBtn.gameObject);

        LoginWndComponent login = null;
        Assert.True(Until(() => (login = Shown<LoginWndComponent>()) != null && login.goBtnEnterGame.activeInHierarchy
            && Game.GetProxy<ServerListProxy>(ServerListProxy.NAME).mServerDic.Count > 0), "the server list arrives");
        Click(login.goBtnEnterGame);

        Assert.True(Until(() => Shown<SelectRoleWndComponent>() != null), "a new account is sent to role creation");
        Shown<SelectRoleWndComponent>().OnClickCreateRole();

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

    [Theory]
    [InlineData("", "LoginCode0001")]
    [InlineData("abc12", "LoginCode0002")]
    public void AccountWindowRefusesAWrongNameAndSendsNothing(string typed, string messageKey)
    {
        StartClient();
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
