/*
 * GameParts swaps objects into Game's private instance fields by reflection for one test and puts
 * the old values back afterwards. ServerListTests uses it to give Game an SDKProxy and the app
 * version 1.2.5. Each test hands a notification to the net observers as an HTTP reply would. It
 * then reads ServerListProxy's server table, or the SDK events that PlatformSdk recorded during
 * the reply.
 */
using System.Collections.Generic;
using System.Reflection;
using CALNEREN.Patterns;
using PlatformSDK;
using UnityEngine;
using Xunit;

/// <summary>Puts parts the start would make into Game's private fields (and the app version) for one test, then puts the old ones back.</summary>
internal sealed class GameParts : System.IDisposable
{
    /// <summary>
    /// Keyed by FieldInfo, this holds the value each field had before its first Set.
    /// </summary>
    private readonly Dictionary<FieldInfo, object> old = new Dictionary<FieldInfo, object>();
    private readonly string oldVersion = Game.Instance().appVersion;

    public T Set<T>(string field, T value)
    {
        FieldInfo f = typeof(Game).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance);
        // Only the first Set of a field records the old value. A second Set would otherwise save a
        // test value and restore that one instead.
        if (!old.ContainsKey(f)) old[f] = f.GetValue(Game.Instance());
        f.SetValue(Game.Instance(), value);
        return value;
    }

    /// <summary>
    /// Makes a GameObject named after T, adds a T component and stores that component in the field.
    /// </summary>
    public T Add<T>(string field) where T : Component { return Set(field, new GameObject(typeof(T).Name).AddComponent<T>()); }

    public void Dispose()
    {
        // Restores every recorded field. Fields that were never Set are left alone.
        foreach (KeyValuePair<FieldInfo, object> f in old) f.Key.SetValue(Game.Instance(), f.Value);
        Game.Instance().appVersion = oldVersion;
    }
}

/// <summary>§1 steps 6 and 14: the server list keeps only rows for this app version; the version check asks the SDK for an update.</summary>
[Collection("client")]
public class ServerListTests : ClientProxyTestBase, System.IDisposable
{
    private readonly GameParts game = new GameParts();

    public ServerListTests()
    {
        game.Add<SDKProxy>("mSDKProxy");
        Game.Instance().appVersion = "1.2.5";
    }

    public new void Dispose() { game.Dispose(); base.Dispose(); }

    /// <summary>What the HTTP request hands the proxies when it ends, as NetManager.ReqHTTP does.</summary>
    private void HttpReply(ServerListProxy.CmdID id, string body = null) { net.NotifyObservers(new Notification((int)id, body)); }

    private static List<string> SdkEventsDuring(System.Action action)
    {
        // Returns only the events added while action ran, by slicing from the count taken before
        // it.
        int before = PlatformSdk.Events.Count;
        action();
        return PlatformSdk.Events.GetRange(before, PlatformSdk.Events.Count - before);
    }

    [Fact]
    public void ServerRowsForOtherAppVersionsAreDropped()
    {
        // The saved server choice is cleared, so only the new list decides what GetLastestServer
        // returns.
        PlayerPrefs.DeleteKey(LoginWnd.serverSaveKey);
        HttpReply(ServerListProxy.CmdID.AckServerListSuccess, "<ServerList>"
            + "<row CIndex=\"1\" ServerType=\"1\" text=\"Old\" SupportVersion=\"1.1\"/>"
            + "<row CIndex=\"2\" ServerType=\"2\" text=\"Ours\" SupportVersion=\"0.9,1.2\"/>"
            + "<row CIndex=\"3\" ServerType=\"3\" text=\"Unmarked\"/>"
            + "<row CIndex=\"4\" ServerType=\"4\" text=\"Newer\" SupportVersion=\"1.3\"/></ServerList>");

        ServerListProxy proxy = Game.GetProxy<ServerListProxy>(ServerListProxy.NAME);
        // For 1.2.5, only row 2's list 0.9,1.2 holds 1.2. Rows 1 and 4 name other versions, and
        // row 3, which has no SupportVersion, is dropped too.
        Assert.Equal(new[] { 2 }, proxy.mServerDic.Keys);
        Assert.Equal(2, proxy.GetLastestServer().ServerID);
    }

    [Fact]
    public void FirstMatchingVersionRowAsksTheSdkForItsUpdate()
    {
        List<string> sdk = SdkEventsDuring(() => HttpReply(ServerListProxy.CmdID.AckVersionCheckURLSuccess, "<root>"
            + "<row version=\"2.0\" update=\"true\" force=\"true\"/>"
            + "<row version=\"1.2\" update=\"true\" force=\"false\"/>"
            + "<row version=\"1\" update=\"true\" force=\"true\"/></root>"));

        // Rows are tried in order. 2.0 does not match 1.2.5, but 1.2 does, and its force=false
        // gives a plain update. The later row 1 is never reached.
        Assert.Equal(new[] { "update" }, sdk);
    }

    [Fact]
    public void FailedVersionCheckForcesTheSdkUpdate()
    {
        List<string> sdk = SdkEventsDuring(() => HttpReply(ServerListProxy.CmdID.AckVersionCheckURLFail));

        Assert.Equal(new[] { "update:force" }, sdk);
    }
}
