/*
 * These tests play battle reports without the shared logged-in fixture. The constructor tears down
 * any running client, writes the client files into a new temp folder and starts local servers on
 * the HTTP port that setup returns. Dispose undoes all of that and also deletes the report file
 * under dataPath. The first test writes a report in the SGBT framing and starts a GameEntry with
 * playLocal set. The second logs in a new account with the prologue on. Both use ReadReport to
 * reach the BattleScene's private battle source. The third test calls SaveFightReport directly.
 */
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

/// <summary>Reports the client plays with no battle from a server: the offline replay (playLocal reads dataPath/FightReportData.bytes) and the prologue of a first login.</summary>
[Collection("client")]
public class BattleReplayTests : IDisposable
{
    /// <summary>
    /// xUnit makes a new instance for each test, so every test gets its own servers and its own
    /// folder.
    /// </summary>
    private readonly GameServer.LocalServers servers = new GameServer.LocalServers();
    /// <summary>
    /// The GUID keeps each run's folder apart, so deleting it in Dispose touches nothing else.
    /// </summary>
    private readonly string dir = Path.Combine(Path.GetTempPath(), "replay-tests-" + Guid.NewGuid().ToString("N"));
    private readonly string report = Path.Combine(Application.dataPath, "FightReportData.bytes");

    public BattleReplayTests()
    {
        // Another test in the collection may have left a client running, and this test needs to
        // start its own GameEntry.
        StartTests.TearDownClient();
        int httpPort = LoggedInClientFixture.SetUpFiles(dir);
        servers.Start(httpPort, 0, 0, "1.0.0");
    }

    public void Dispose()
    {
        StartTests.TearDownClient();
        servers.Stop();
        // File.Delete does not throw when the file is absent, so this is fine after a test that
        // never wrote the report. A folder that cannot be deleted is left in place.
        File.Delete(report);
        try { Directory.Delete(dir, true); } catch (IOException) { }
    }

    /// <summary>A report in the native stand-in's framing: "SGBT", u32 version, entries of u8 kind, u32 length, payload.</summary>
    private static byte[] Report(params (int kind, object msg)[] entries)
    {
        // The layout is the 4 ASCII bytes SGBT and a little-endian u32 version of 1, then each
        // entry in turn. For example, an entry whose payload is 10 bytes takes 1 + 4 + 10 = 15
        // bytes.
        MemoryStream ms = new MemoryStream();
        BinaryWriter w = new BinaryWriter(ms);
        w.Write(Encoding.ASCII.GetBytes("SGBT"));
        w.Write(1u);
        foreach (var (kind, msg) in entries)
        {
            MemoryStream body = new MemoryStream();
            // A null message writes an entry with length 0 and no payload.
            if (msg != null) new BattleSerializer().Serialize(body, msg);
            w.Write((byte)kind);
            w.Write((uint)body.Length);
            w.Write(body.ToArray());
        }
        return ms.ToArray();
    }

    [Fact]
    public void LocalReportIsReadAndItsGroundLoads()
    {
        GroundInfo ground = new GroundInfo { scene_id = 1, firstReportSelfForm = new Form() };
        ground.units.Add(new Unit { uid = 1, tid = 1, type = Unit.eType.Hero, level = 1, max_hp = 100, name = "a" });
        ground.units.Add(new Unit { uid = 2, tid = 1, type = Unit.eType.Hero, level = 1, max_hp = 100, name = "b" });
        // Each form has nine slots; uid 1 goes in the first slot of the player's own form and uid
        // 2 in the first slot of the enemy form.
        ground.firstReportSelfForm.units.AddRange(new uint[] { 1, 0, 0, 0, 0, 0, 0, 0, 0 });
        Form enemy = new Form();
        enemy.units.AddRange(new uint[] { 2, 0, 0, 0, 0, 0, 0, 0, 0 });
        ground.enemyForms.Add(enemy);
        Stats stats = new Stats();
        stats.stats.Add(new UnitStats { unit = 1, hurt_hp = 100 });
        // The report holds the ground, one round action, the fight end with Left as the result,
        // and the stats, each tagged with its kind byte.
        File.WriteAllBytes(report, Report((1, ground), (4, new FightAction { type = FightAction.eType.Round }),
            (7, new FightEnd { result = Result.Left }), (8, stats)));

        GameObject go = new GameObject("GameEntry");
        // The object stays inactive while the entry's fields are set, so the entry starts only at
        // SetActive(true), with playLocal, the languages and the fonts already in place.
        go.SetActive(false);
        GameEntry entry = go.AddComponent<GameEntry>();
        entry.playLocal = true;
        entry.languages = new List<SystemLanguage> { SystemLanguage.Chinese };
        // There is one font for the one language listed, and it is also used as the common font.
        entry.languageFonts = new List<UIFont> { new GameObject("Font").AddComponent<UIFont>() };
        entry.commonFonts = entry.languageFonts[0];
        go.SetActive(true);

        // With no login the player's base info is the empty one, and the fight's ground loads. The battle field itself
        // (the art scene's "Scene" object) is art the project does not have, so the fight stops there.
        BattleSourceImpl played = ReadReport(600);
        // These values match the ground written above: scene_id 1, and uid 2 in the first enemy
        // slot.
        Assert.Equal(1u, played.GetGroundInfo().scene_id);
        Assert.Equal(2u, played.GetGroundInfo().enemyForms[0].units[0]);
        Assert.True(Until(() => Application.loadedLevelName == "scene1_fight"), "the fight's ground (FightBorn 1) loads");
    }

    /// <summary>
    /// Reads the BattleScene's private mBattleSource through reflection. It waits up to maxFrames
    /// until both the scene and its source exist, then requires that the source's version check
    /// passes. The ?. covers the frames before the scenes manager exists.
    /// </summary>
    private static BattleSourceImpl ReadReport(int maxFrames)
    {
        FieldInfo source = typeof(BattleScene).GetField("mBattleSource", BindingFlags.NonPublic | BindingFlags.Instance);
        BattleScene scene = null;
        Assert.True(Until(() => (scene = Game.GetScenesManager()?.GetBattleScene()) != null && source.GetValue(scene) != null, maxFrames), "the report is read");
        BattleSourceImpl played = (BattleSourceImpl)source.GetValue(scene);
        Assert.True(played.CheckVersion());
        return played;
    }

    [Fact]
    public void FirstLoginWithTheProloguePlaysTheShippedPrologueReport()
    {
        StringWriter log = new StringWriter();
        // The servers write their log into this writer; the login line is checked at the end of
        // the test.
        servers.Log = log;
        LoggedInClientFixture.StartGameEntry(e => e.prologue = true);
        Assert.True(Until(() => LoggedInClientFixture.Shown<AccountWndComponent>() != null), "the account window opens");
        AccountWndComponent account = LoggedInClientFixture.Shown<AccountWndComponent>();
        // The same account name appears in the expected server log line at 460.
        account.accountInput.value = "prologue01";
        LoggedInClientFixture.Click(account.okBtn.gameObject);
        LoginWndComponent login = null;
        Assert.True(Until(() => (login = LoggedInClientFixture.Shown<LoginWndComponent>()) != null && login.goBtnEnterGame.activeInHierarchy), "enter game");
        LoggedInClientFixture.Click(login.goBtnEnterGame);

        // The first login has no role yet: the prologue's report (resource PrologueFightData) is played before one is made.
        Assert.Equal(1u, ReadReport(900).GetGroundInfo().scene_id);
        Assert.True(Game.GetProxy<PVEProxy>(PVEProxy.NAME).isPlayPrologue);
        Assert.True(Until(() => Application.loadedLevelName == "scene1_fight"), "the prologue's ground loads");
        // Both main roles' models load (CampOfficeRight 1's male:female Model), so the loading goes on to the battle
        // field's set-up (BattleSceneSys.Init), which stops at the engine scene's "Scene" object.
        FieldInfo field = typeof(BattleSceneSys).GetField("mCachedTrans", BindingFlags.NonPublic | BindingFlags.Instance);
        // Waits until the BattleSceneSys in the scene has its private mCachedTrans set, which is
        // the sign that its set-up has run.
        Assert.True(Until(() => field.GetValue(UnityEngine.Object.FindObjectOfType(typeof(BattleSceneSys))) != null, 600), "the prologue reaches its scene");
        lock (log) Assert.Contains("[game] login prologue01 -> ERROR_LOGINGAME_RESID_SUCCESS_FIRST", log.ToString());
    }

    [Fact]
    public void SavedReportGoesUnderDataPathWithoutOverwritingAnOlderOne()
    {
        BattleScene scene = new GameObject("BattleScene").AddComponent<BattleScene>();
        // The buffer holds 4 bytes but len is 3, so a saved file should hold only {1, 2, 3}.
        typeof(BattleScene).GetField("fightReportData", BindingFlags.NonPublic | BindingFlags.Instance)
            .SetValue(scene, new NetEventData { buf = new byte[] { 1, 2, 3, 4 }, len = 3 });
        string name = "SaveTest" + Guid.NewGuid().ToString("N");
        string first = Path.Combine(Application.dataPath, name + ".bytes"), second = Path.Combine(Application.dataPath, name + "1.bytes");
        try
        {
            // The second save under the same name must not replace the first; it goes to name +
            // "1.bytes", as the asserts on both paths show.
            scene.SaveFightReport(name);
            scene.SaveFightReport(name);

            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(first));
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(second));
        }
        finally
        {
            // The cleanup runs even when an assert fails, so no stray files are left under
            // dataPath.
            File.Delete(first);
            File.Delete(second);
            UnityEngine.Object.DestroyImmediate(scene.gameObject);
        }
    }
}
