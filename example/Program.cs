// The engine's part of a start, and the player's: creates the GameEntry object with its inspector
// values, steps the stand-in player's frames and prints the open windows and their labels whenever
// they change. As a person would, it types the account (first argument) into the account window and
// clicks OK, clicks "enter game", and on a first login creates the role.
// Usage (server stand-in running): dotnet run --project example -- <account> [frames]
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        string account = args.Length > 0 ? args[0] : "player01";
        int frames = args.Length > 1 ? int.Parse(args[1]) : 3000;

        GameObject go = new GameObject("GameEntry");
        go.SetActive(false);
        GameEntry entry = go.AddComponent<GameEntry>();
        entry.playLocal = false;
        entry.guide = true;
        entry.languages = new List<SystemLanguage> { SystemLanguage.Chinese };
        entry.languageFonts = new List<UIFont> { new GameObject("Font").AddComponent<UIFont>() };
        entry.commonFonts = entry.languageFonts[0];
        go.SetActive(true);

        string last = null;
        bool typed = false, entered = false, created = false;
        int still = 0; // frames the screen has not changed: a person acts on what has been shown for a moment
        for (int i = 0; i < frames; i++)
        {
            Player.Step();
            System.Threading.Thread.Sleep((int)(Player.FrameTime * 1000)); // frames at the engine's pace, so the network keeps up
            string screen = Screen();
            if (screen != last) { Console.WriteLine("--- frame " + Time.frameCount + "\n" + screen); last = screen; still = 0; }
            if (++still < 5) continue;

            AccountWndComponent acc = Active<AccountWndComponent>();
            if (!typed && acc != null && acc.accountInput != null)
            {
                Console.WriteLine(">>> types \"" + account + "\" and clicks OK");
                acc.accountInput.value = account;
                UICamera.Notify(acc.okBtn.gameObject, "OnClick", null);
                typed = true;
            }
            LoginWndComponent login = Active<LoginWndComponent>();
            if (typed && !entered && login != null && login.goBtnEnterGame != null && login.goBtnEnterGame.activeInHierarchy
                && Game.GetProxy<ServerListProxy>(ServerListProxy.NAME) != null && Game.GetProxy<ServerListProxy>(ServerListProxy.NAME).mServerDic.Count > 0)
            {
                Console.WriteLine(">>> clicks \"enter game\"");
                UICamera.Notify(login.goBtnEnterGame, "OnClick", null);
                entered = true;
            }
            SelectRoleWndComponent role = Active<SelectRoleWndComponent>();
            if (!created && role != null)
            {
                Console.WriteLine(">>> clicks \"create role\"");
                UICamera.Notify(role.transform.Find("BtnCreate").gameObject, "OnClick", null);
                created = true;
            }
            if (PlayerProxy.isAllDataInit && Application.loadedLevelName.StartsWith("MainScene") && Active<MainSceneWndComponent>() != null)
            {
                Player.Run(30);
                Console.WriteLine("--- main city\n" + Screen());
                return 0;
            }
        }
        Console.WriteLine("--- stopped after " + frames + " frames");
        return 1;
    }

    static T Active<T>() where T : Component
    {
        T c = UnityEngine.Object.FindObjectOfType(typeof(T)) as T;
        return c != null && c.gameObject.activeInHierarchy ? c : null;
    }

    /// <summary>The open windows (UIManager.DicUIAdd, by layer) with the texts of their active labels.</summary>
    static string Screen()
    {
        StringBuilder sb = new StringBuilder();
        UIManager ui = UnityEngine.Object.FindObjectOfType(typeof(UIManager)) as UIManager;
        sb.Append("scene ").Append(Application.loadedLevelName).Append('\n');
        if (ui == null) return sb.ToString();
        foreach (var layer in ui.DicUIAdd.OrderBy(l => l.Key))
            foreach (GameObject w in layer.Value)
            {
                if (w == null || !w.activeInHierarchy) continue;
                sb.Append("[").Append(w.name).Append("]");
                foreach (UILabel l in w.GetComponentsInChildren<UILabel>())
                    if (!string.IsNullOrEmpty(l.text)) sb.Append(" ").Append(l.name).Append("=\"").Append(l.text).Append('"');
                sb.Append('\n');
            }
        return sb.ToString();
    }
}
