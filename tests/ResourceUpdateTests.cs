/*
 * Tests the resource update path. A local HttpListener serves a version list that
 * ResourceManager.CheckUpdate filters against the versions it already knows.
 * LoginWnd.EnterGameSendProtocol must turn to downloading or checking, instead of connecting,
 * while updates are pending or unchecked. Each test builds its own ResourceManager on a GameParts
 * object, sets the app version to 1.2.5, and points the private server address at a local port
 * through ServeFrom. The last test places an asset bundle directly in the version stream pool and
 * checks that LoadManager.Load takes it from there.
 */
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using UnityEngine;
using Xunit;

/// <summary>§1 steps 8 and 15: the server's resource list filters, and the update gate before the lobby login.</summary>
[Collection("client")]
public class ResourceUpdateTests : ClientProxyTestBase, System.IDisposable
{
    private readonly GameParts game = new GameParts();
    private readonly ResourceManager res;

    public ResourceUpdateTests()
    {
        res = game.Add<ResourceManager>("mResourceMgr");
        // The SupportVersion entries of the served list are matched against this version.
        Game.Instance().appVersion = "1.2.5";
    }

    /// <summary>
    /// The manager's object is destroyed before GameParts and the base class are disposed.
    /// </summary>
    public new void Dispose() { Object.DestroyImmediate(res.gameObject); game.Dispose(); base.Dispose(); }

    /// <summary>
    /// mServerUrl is private, so it is set by reflection.
    /// </summary>
    private void ServeFrom(string url) { typeof(ResourceManager).GetField("mServerUrl", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(res, url); }

    private static int FreePort()
    {
        // Binding to port 0 lets the system choose a free port. The port number is read, and the
        // listener is stopped so the test can use that port.
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    [Fact]
    public void ServerListKeepsOnlyNewerSupportedFilesInsideTheDataFolder()
    {
        string url = "http://127.0.0.1:" + FreePort() + "/";
        using (HttpListener http = new HttpListener())
        using (NotificationsHeard notes = new NotificationsHeard(LaunchProxy.ParseVersionEnded))
        {
            http.Prefixes.Add(url);
            http.Start();
            // Only ui/a must survive. It is newer than the known 1.0.1 and supports 1.2. ui/b
            // equals its known version, ui/c supports only 1.3 and 2, and ui/d's path leads out of
            // the data folder.
            byte[] list = Encoding.UTF8.GetBytes("<ResInfo>"
                + "<row Key=\"ui/a\" Version=\"1.0.2\" Path=\"ui/a\" Size=\"30\" SupportVersion=\"1.2\"/>"
                + "<row Key=\"ui/b\" Version=\"1.0.0\" Path=\"ui/b\" Size=\"40\" SupportVersion=\"1.2\"/>"
                + "<row Key=\"ui/c\" Version=\"1.0.9\" Path=\"ui/c\" Size=\"50\" SupportVersion=\"1.3,2\"/>"
                + "<row Key=\"ui/d\" Version=\"1.0.9\" Path=\"../../elsewhere/d\" Size=\"60\"/></ResInfo>");
            // A single request is answered: the list is written and the response closed.
            http.BeginGetContext(ar => { HttpListenerContext c = http.EndGetContext(ar); c.Response.OutputStream.Write(list, 0, list.Length); c.Response.Close(); }, null);
            ServeFrom(url);
            res.resInfoDic["ui/a"] = new ResourceManager.ResInfo { key = "ui/a", strVersion = "1.0.1" };
            res.resInfoDic["ui/b"] = new ResourceManager.ResInfo { key = "ui/b", strVersion = "1.0.0" };

            res.CheckUpdate(true);
            // The short sleep gives the listener's thread time to answer between polls.
            Assert.True(Player.RunUntil(() => { System.Threading.Thread.Sleep(5); return res.hasCheckUpdate; }, 1000));

            Assert.Equal(new[] { "ui/a" }, res.updateDataInfoDic.Keys);
            // Only ui/a's size of 30 counts toward the total.
            Assert.Equal(30, res.totalSize);
            Assert.True(notes.Saw(LaunchProxy.ParseVersionEnded));
        }
    }

    /// <summary>The login window as its prefab gives it, an account signed in, and the resource check in the given state.</summary>
    private LoginWnd LoginWithAccount(bool checkedUpdates, int pendingFiles)
    {
        game.Add<SDKProxy>("mSDKProxy").userID = "tester01";
        ServeFrom("http://127.0.0.1:" + FreePort() + "/"); // nothing listens: no file comes while the test runs
        // Sets whether the check counts as already done, which decides the login window's branch.
        res.hasCheckUpdate = checkedUpdates;
        // Each pending file is given a size of 10 and a version newer than 1.0.0.
        for (int i = 0; i < pendingFiles; i++) res.updateDataInfoDic["ui/" + i] = new ResourceManager.ResInfo { key = "ui/" + i, path = "ui/" + i, strVersion = "1.0.2", size = 10 };
        LoginWnd wnd = new LoginWnd();
        wnd.loginComp = new GameObject("LoginWnd").AddComponent<LoginWndComponent>();
        wnd.resUpdateComp = new GameObject("ResUpdateWnd").AddComponent<ResUpdateWndComponent>();
        wnd.resUpdateComp.updateDescLabel = new GameObject("desc").AddComponent<UILabel>();
        // This window and loginConnect start inactive, so the tests can see which one the enter
        // step turns on.
        wnd.resUpdateComp.gameObject.SetActive(false);
        wnd.loginConnect = new GameObject("loginConnect");
        wnd.loginConnect.SetActive(false);
        wnd.tipsWnd = new GameObject("TipsWnd");
        return wnd;
    }

    [Fact]
    public void PendingUpdatesDownloadInsteadOfLoggingIn()
    {
        LoginWnd wnd = LoginWithAccount(true, 1);

        wnd.EnterGameSendProtocol();

        Assert.False(wnd.loginConnect.activeSelf);
        Assert.True(wnd.resUpdateComp.gameObject.activeSelf);
        // The single pending file queued above becomes the one file to download.
        Assert.Equal(1, res.totalCount);
    }

    [Fact]
    public void UncheckedUpdatesAreCheckedInsteadOfLoggingIn()
    {
        LoginWnd wnd = LoginWithAccount(false, 0);

        wnd.EnterGameSendProtocol();

        Assert.False(wnd.loginConnect.activeSelf);
        // With no check done yet, the window shows the checking text and queues no download.
        Assert.Equal(Game.GetLanguageByKey("LoginUI0046"), wnd.resUpdateComp.updateDescLabel.text);
        Assert.Equal(0, res.totalCount);
    }

    [Fact]
    public void ABundleAlreadyDownloadedIsLoadedWithoutACallback()
    {
        GameObject main = new GameObject("pooled");
        AssetBundle bundle = new AssetBundle();
        // The bundle's main asset is a private field, set by reflection so Load has an object to
        // return.
        typeof(AssetBundle).GetField("main", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(bundle, main);
        string name = LoadManager.ConvertToAssetBundleName("ui/pooled");
        streamVerSionData.MyVersionStreamPool[name] = bundle;
        try
        {
            // The same object, returned at once, shows the pooled bundle was used without waiting
            // on a load.
            Assert.Same(main, LoadManager.Instance.Load("ui/pooled", LoadManager.ResType.UIWIN));
        }
        finally
        {
            // The pool is static, so the entry is removed to keep it from reaching other tests.
            streamVerSionData.MyVersionStreamPool.Remove(name);
            Object.DestroyImmediate(main);
        }
    }
}
