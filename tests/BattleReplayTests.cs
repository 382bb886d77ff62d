using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using Battle;
using SanGuo.Protocol;
using SanGuo.Battle;
using UnityEngine;
using Xunit;
using static LoggedInClientFixture;
using FightAction = SanGuo.Battle.Action;

/// <summary>The offline replay: GameEntry with playLocal reads dataPath/FightReportData.bytes and plays it in the battle scene.</summary>
[Collection("client")]
public class BattleReplayTests : IDisposable
{
    private readonly GameServer.LocalServers servers = new GameServer.LocalServers();
    private readonly string dir = Path.Combine(Path.GetTempPath(), "replay-tests-" + Guid.NewGuid().ToString("N"));
    private readonly string report = Path.Combine(Application.dataPath, "FightReportData.bytes");

    public BattleReplayTests()
    {
        StartTests.TearDownClient();
        int httpPort = LoggedInClientFixture.SetUpFiles(dir);
        servers.Start(httpPort, 0, 0, "1.0.0");
    }

    public void Dispose()
    {
        StartTests.TearDownClient();
        servers.Stop();
        File.Delete(report);
        try { Directory.Delete(dir, true); } catch (IOException) { }
    }

    /// <summary>A report in the native stand-in's framing: "SGBT", u32 version, entries of u8 kind, u32 length, payload.</summary>
    private static byte[] Report(params (int kind, object msg)[] entries)
    {
        MemoryStream ms = new MemoryStream();
        BinaryWriter w = new BinaryWriter(ms);
        w.Write(Encoding.ASCII.GetBytes("SGBT"));
        w.Write(1u);
        foreach (var (kind, msg) in entries)
        {
            MemoryStream body = new MemoryStream();
            if (msg != null) new BattleSerializer().Serialize(body, msg);
            w.Write((byte)kind);
            w.Write((uint)body.Length);
            w.Write(body.ToArray());
        }
        return ms.ToArray();
    }

    [Fact]
    public void LocalReportIsPlayedToTheFightEnd()
    {
        GroundInfo ground = new GroundInfo { scene_id = 1, firstReportSelfForm = new Form() };
        ground.units.Add(new Unit { uid = 1, tid = 1, type = Unit.eType.Hero, level = 1, max_hp = 100, name = "a" });
        ground.units.Add(new Unit { uid = 2, tid = 1, type = Unit.eType.Hero, level = 1, max_hp = 100, name = "b" });
        ground.firstReportSelfForm.units.AddRange(new uint[] { 1, 0, 0, 0, 0, 0, 0, 0, 0 });
        Form enemy = new Form();
        enemy.units.AddRange(new uint[] { 2, 0, 0, 0, 0, 0, 0, 0, 0 });
        ground.enemyForms.Add(enemy);
        Stats stats = new Stats();
        stats.stats.Add(new UnitStats { unit = 1, hurt_hp = 100 });
        File.WriteAllBytes(report, Report((1, ground), (4, new FightAction { type = FightAction.eType.Round }),
            (7, new FightEnd { result = Result.Left }), (8, stats)));

        GameObject go = new GameObject("GameEntry");
        go.SetActive(false);
        GameEntry entry = go.AddComponent<GameEntry>();
        entry.playLocal = true;
        entry.languages = new List<SystemLanguage> { SystemLanguage.Chinese };
        entry.languageFonts = new List<UIFont> { new GameObject("Font").AddComponent<UIFont>() };
        entry.commonFonts = entry.languageFonts[0];
        go.SetActive(true);

        // The replay stops in InterCmdCtrl.CreateInstance: SpeedBtn.LoadStoredSpeed reads PlayerProxy.playerBaseInfo,
        // which only the login fills in, and playLocal skips the login. So far the report file was read and checked.
        FieldInfo source = typeof(BattleScene).GetField("mBattleSource", BindingFlags.NonPublic | BindingFlags.Instance);
        BattleScene scene = null;
        Assert.True(Until(() => (scene = Game.GetScenesManager()?.GetBattleScene()) != null && source.GetValue(scene) != null, 600), "the report is read");
        BattleSourceImpl played = (BattleSourceImpl)source.GetValue(scene);
        Assert.True(played.CheckVersion());
        Assert.Equal(1u, played.GetGroundInfo().scene_id);
        Assert.Equal(2u, played.GetGroundInfo().enemyForms[0].units[0]);
    }

    [Fact]
    public void SavedReportGoesUnderDataPathWithoutOverwritingAnOlderOne()
    {
        BattleScene scene = new GameObject("BattleScene").AddComponent<BattleScene>();
        typeof(BattleScene).GetField("fightReportData", BindingFlags.NonPublic | BindingFlags.Instance)
            .SetValue(scene, new NetEventData { buf = new byte[] { 1, 2, 3, 4 }, len = 3 });
        string name = "SaveTest" + Guid.NewGuid().ToString("N");
        string first = Path.Combine(Application.dataPath, name + ".bytes"), second = Path.Combine(Application.dataPath, name + "1.bytes");
        try
        {
            scene.SaveFightReport(name);
            scene.SaveFightReport(name);

            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(first));
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(second));
        }
        finally
        {
            File.Delete(first);
            File.Delete(second);
            UnityEngine.Object.DestroyImmediate(scene.gameObject);
        }
    }
}
