using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using SanGuo.DataCenter.Proxy;
using UnityEngine;
using Xunit;

/// <summary>
/// A client started from GameEntry and logged in as a person does (account, "enter game", role creation) against the
/// server stand-in, up to the main city; one per test class (IClassFixture, in the "client" collection).
/// The static helpers play the player's part: clicks, building taps, frames at the engine's pace.
/// </summary>
public class LoggedInClientFixture : IDisposable
{
    private static int accounts;
    public readonly GameServer.LocalServers Servers = new GameServer.LocalServers();
    private readonly StringWriter serverLog = new StringWriter();
    private readonly string dir = Path.Combine(Path.GetTempPath(), "client-tests-" + Guid.NewGuid().ToString("N"));
    public readonly string Account = "tester" + (++accounts).ToString("D2") + Guid.NewGuid().ToString("N").Substring(0, 6);

    public LoggedInClientFixture() : this(new string[0]) { }

    /// <summary>Logs in against a server stand-in whose data file is the shipped one with these lines after it (a later line of a class sets its fields again).</summary>
    protected LoggedInClientFixture(params string[] dataLines)
    {
        StartTests.TearDownClient();
        if (dataLines.Length > 0)
        {
            Directory.CreateDirectory(dir);
            Servers.DataFile = Path.Combine(dir, "ServerData.txt");
            File.WriteAllLines(Servers.DataFile, File.ReadAllLines(new GameServer.LocalServers().DataFile).Concat(dataLines));
        }
        Servers.Log = serverLog;
        Servers.Start(SetUpFiles(dir), 0, 0, "1.0.0");
        if (!LogIn(Account))
            throw new InvalidOperationException("the client did not reach the main city: " + ServerLog());
    }

    public void Dispose()
    {
        StartTests.TearDownClient();
        Servers.Stop();
        try { Directory.Delete(dir, true); } catch (IOException) { }
    }

    /// <summary>The client's own run-time files under dir, with Config.xml pointing at a free HTTP port, which it returns.</summary>
    internal static int SetUpFiles(string dir)
    {
        string shipped = Path.Combine(Application.dataPath, "StreamingAssets");
        string streaming = Path.Combine(dir, "StreamingAssets");
        Directory.CreateDirectory(Path.Combine(streaming, "Config"));
        File.Copy(Path.Combine(shipped, "Config", "config_build.ini.txt"), Path.Combine(streaming, "Config", "config_build.ini.txt"));
        File.Copy(Path.Combine(shipped, "Pay.xml"), Path.Combine(streaming, "Pay.xml"));
        int httpPort = StartTests.FreePort();
        File.WriteAllText(Path.Combine(streaming, "Config.xml"), File.ReadAllText(Path.Combine(shipped, "Config.xml")).Replace("127.0.0.1:18080", "127.0.0.1:" + httpPort));
        Application.streamingAssetsPath = streaming;
        Application.persistentDataPath = Path.Combine(dir, "persistent");
        PlayerPrefs.DeleteAll();
        return httpPort;
    }

    public string ServerLog() { lock (serverLog) return serverLog.ToString(); }

    /// <summary>The engine's part: the GameEntry object with its inspector values (setup may change them).</summary>
    public static GameEntry StartGameEntry(Action<GameEntry> setup = null)
    {
        GameObject go = new GameObject("GameEntry");
        go.SetActive(false);
        GameEntry entry = go.AddComponent<GameEntry>();
        entry.playLocal = false;
        entry.languages = new List<SystemLanguage> { SystemLanguage.Chinese };
        entry.languageFonts = new List<UIFont> { new GameObject("Font").AddComponent<UIFont>() };
        entry.commonFonts = entry.languageFonts[0];
        if (setup != null) setup(entry);
        go.SetActive(true);
        return entry;
    }

    /// <summary>Types the account, enters the game, creates the role on a first login, waits for the main city.</summary>
    public static bool LogIn(string account, Action<GameEntry> setup = null)
    {
        StartGameEntry(setup);
        if (!Until(() => Shown<AccountWndComponent>() != null)) return false;
        AccountWndComponent acc = Shown<AccountWndComponent>();
        acc.accountInput.value = account;
        Click(acc.okBtn.gameObject);
        LoginWndComponent login = null;
        if (!Until(() => (login = Shown<LoginWndComponent>()) != null && login.goBtnEnterGame.activeInHierarchy
            && Game.GetProxy<ServerListProxy>(ServerListProxy.NAME).mServerDic.Count > 0)) return false;
        Click(login.goBtnEnterGame);
        if (!Until(() => Shown<SelectRoleWndComponent>() != null || PlayerProxy.isAllDataInit)) return false;
        if (Shown<SelectRoleWndComponent>() != null) Click(Shown<SelectRoleWndComponent>().transform.Find("BtnCreate").gameObject);
        return Until(() => PlayerProxy.isAllDataInit && Application.loadedLevelName.StartsWith("MainScene") && Shown<MainSceneWndComponent>() != null);
    }

    public static T Shown<T>() where T : Component
    {
        T c = UnityEngine.Object.FindObjectOfType(typeof(T)) as T;
        return c != null && c.gameObject.activeInHierarchy ? c : null;
    }

    public static void Click(GameObject go) { UICamera.Notify(go, "OnClick", null); }

    /// <summary>Clicks as a person can: only an active object with an enabled BoxCollider (the engine's ray hits nothing else).</summary>
    public static void Press(GameObject go)
    {
        Assert.True(go.activeInHierarchy && go.GetComponents<BoxCollider>().Any(c => c.enabled), "a person can press " + go.name);
        Click(go);
    }

    /// <summary>The confirmation shows its question; its yes, pressed.</summary>
    public static void Confirm(string question)
    {
        HRSceneTipConfirmationWndComponent confirm = null;
        Assert.True(Until(() => (confirm = Shown<HRSceneTipConfirmationWndComponent>()) != null), "the action asks first");
        Assert.Equal("[F9F3C9][b]" + question, confirm.transform.Find("Text").GetComponent<UILabel>().text);
        Press(confirm.transform.Find("Btn1").gameObject);
    }

    /// <summary>Steps frames at the engine's pace (so the network keeps up, as in a real player) until the condition holds, then a few more for the window to settle.</summary>
    public static bool Until(Func<bool> condition, int maxFrames = 900)
    {
        bool ok = Player.RunUntil(() => { System.Threading.Thread.Sleep((int)(Player.FrameTime * 1000)); return condition(); }, maxFrames);
        Player.Run(5);
        return ok;
    }

    private static readonly MethodInfo SceneObjects = typeof(Player).GetMethod("SceneObjects", BindingFlags.Static | BindingFlags.NonPublic);

    /// <summary>Clicks the active button whose bound click handler (UIEventListener.onClick) has this method name.</summary>
    public static void ClickBound(string methodName)
    {
        foreach (GameObject go in (GameObject[])SceneObjects.Invoke(null, null))
        {
            UIEventListener l = go.activeInHierarchy ? go.GetComponent<UIEventListener>() : null;
            if (l != null && l.onClick != null && l.onClick.GetInvocationList().Any(d => d.Method.Name == methodName))
            {
                Click(go);
                return;
            }
        }
        throw new InvalidOperationException("no active button is bound to " + methodName);
    }

    /// <summary>The engine's part of a tap on a main-city building: MajorCityClick.OnClickModelByName(building).</summary>
    public static void Tap(string building)
    {
        MajorCityClick mc = UnityEngine.Object.FindObjectOfType(typeof(MajorCityClick)) as MajorCityClick;
        if (mc == null)
        {
            GameObject cam = new GameObject("MajorMoveCamera");
            cam.SetActive(false); // no scene: only its click handler is used
            mc = cam.AddComponent<MajorCityClick>();
        }
        mc.OnClickModelByName(building);
    }

    /// <summary>Calls a (possibly private) method by name, as the button bound to it would.</summary>
    public static object Call(object target, string method, params object[] args)
    {
        MethodInfo mi = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
            .First(m => m.Name == method && m.GetParameters().Length == args.Length);
        return mi.Invoke(mi.IsStatic ? null : target, args);
    }

    /// <summary>The fight scene's fight end (the scene is not written): the fight's submit, then BattleFightEnd; gives the
    /// result window once it shows its rewards.</summary>
    public static PVEUIResultWndComponent FightEnds(Action<BattleScene> submit)
    {
        BattleScene battle = Game.GetScenesManager().GetBattleScene();
        Battle.BattleDataTable.Instance.clearDelegate = null; // the scene's battle control stopped before its init: nothing to restore
        submit(battle);
        battle.BattleFightEnd(true, null, true);
        PVEUIResultWndComponent result = null;
        Assert.True(Until(() => (result = Shown<PVEUIResultWndComponent>()) != null && result.rewardAttachObj.transform.childCount == 2), "the result shows its rewards");
        return result;
    }

    /// <summary>Closes the windows a test opened and shows the main window again, as the next test expects.</summary>
    public static void BackToCity()
    {
        Game.GetUIManager().CloseAllWndExceptTop();
        Player.Run(10);
        if (Shown<MainSceneWndComponent>() == null)
        {
            Game.GetUIManager().OpenWnd(MainSceneWnd.NAME);
            Until(() => Shown<MainSceneWndComponent>() != null, 300);
        }
    }

    /// <summary>The bottom bar's hero button: the hero list, once it shows.</summary>
    public static UI_AllHeroWnd OpenHeroList()
    {
        ClickBound("ShowHeroWnd");
        Until(() => ((AllHeroWnd)Game.GetUIManager().GetWnd(AllHeroWnd.NAME))?.mAllHero != null);
        return ((AllHeroWnd)Game.GetUIManager().GetWnd(AllHeroWnd.NAME)).mAllHero;
    }

    /// <summary>Back in the main city with the forced guide done (windows push back-key handlers only then): the client's
    /// stack of back-key handlers.</summary>
    public static System.Collections.ICollection BackKeyHandlersWithoutTheGuide()
    {
        BackToCity();
        Game.GetProxy<GuideProxy>(GuideProxy.NAME).topForceGuideStep = null;
        return (System.Collections.ICollection)typeof(Game).GetField("keyPressedCallBackStack", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Game.Instance());
    }
}
