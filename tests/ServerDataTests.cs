/*
 * Logs a full client in against GameServer.LocalServers, which is fed from a data file in a fresh
 * temp folder. The test checks that the login push, a request's reply and the push scheduled after
 * that reply all carry the file's values. The constructor tears down any running client, writes
 * the file and then starts the servers. Dispose tears down again, stops the servers and removes
 * the folder.
 */
using System;
using System.IO;
using SanGuo.DataCenter.Proxy;
using Xunit;
using static LoggedInClientFixture;

/// <summary>The server's data file: a client logged in against a stand-in given its own file.</summary>
[Collection("client")]
public class ServerDataTests : IDisposable
{
    private readonly GameServer.LocalServers servers = new GameServer.LocalServers();
    private readonly string dir = Path.Combine(Path.GetTempPath(), "server-data-tests-" + Guid.NewGuid().ToString("N"));

    public ServerDataTests()
    {
        // Any client left from an earlier test is torn down, so LogIn starts fresh against these
        // servers.
        StartTests.TearDownClient();
        int httpPort = SetUpFiles(dir);
        servers.DataFile = Path.Combine(dir, "ServerData.txt");
        File.WriteAllLines(servers.DataFile, new[]
        {
            "# the login push, a reply of the login's requests, and a role update after that reply",
            "NGNtyLoginInitInfo {\"level\":12,\"silver\":100,\"stRecoverTime\":{\"apRecoverGap\":360}}",
            "NGAckGetBunState {\"bunStateAM\":1}",
            "push NGAckGetBunState 0x621E NGNtyUpdateRoleInfo",
            "NGNtyUpdateRoleInfo {\"type\":4,\"value\":67890}",
        });
        servers.Log = TextWriter.Null;
        servers.Start(httpPort, 0, 0, "1.0.0");
    }

    public void Dispose()
    {
        StartTests.TearDownClient();
        servers.Stop();
        // A failed delete of the temp folder is ignored, so cleanup cannot fail the test.
        try { Directory.Delete(dir, true); } catch (IOException) { }
    }

    [Fact]
    public void RepliesAreFilledFromTheDataFileAndItsPushFollows()
    {
        Assert.True(LogIn("serverdata01"));
        MainSceneWndComponent main = Shown<MainSceneWndComponent>();
        Assert.Equal("[b]12", main.level.text);
        Assert.Equal(1, Game.GetProxy<PlayerProxy>(PlayerProxy.NAME).bunState.bunStateAM);
        // The role update comes as a push after the bun-state reply, so it is waited for. On
        // failure, the message shows the label's actual text.
        Assert.True(Until(() => main.silver.text == "[b]67890", 100), main.silver.text);
    }
}
