// Stand-in for the game's servers: the console entry. Usage:
//   GameServer [httpPort lobbyPort gamePort [appVersion]]
// Without an app version it reads "[build] version" from the client's config_build.ini.txt.
// Replies are filled from the data file the setting GAMESERVER_DATA names, else ServerData.txt beside the program.
using System;
using System.IO;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        const string BuildIni = "007_Battle/Assets/StreamingAssets/Config/config_build.ini.txt";

        public static int Main(string[] args)
        {
            int httpPort = args.Length > 0 ? int.Parse(args[0]) : 18080;
            int lobbyPort = args.Length > 1 ? int.Parse(args[1]) : 18001;
            int gamePort = args.Length > 2 ? int.Parse(args[2]) : 18002;
            string version = args.Length > 3 ? args[3] : ReadAppVersion();
            if (string.IsNullOrEmpty(version))
            {
                Console.Error.WriteLine("no app version: give it as the 4th argument or run from the repository root (" + BuildIni + ")");
                return 1;
            }
            LocalServers servers = new LocalServers();
            servers.Start(httpPort, lobbyPort, gamePort, version);
            Console.WriteLine("Ctrl+C stops.");
            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();
            servers.Stop();
            return 0;
        }

        /// <summary>The "version" key of the [build] section, from the working folder or a folder above the program.</summary>
        static string ReadAppVersion()
        {
            string dir = AppContext.BaseDirectory;
            string path = BuildIni;
            while (!File.Exists(path) && dir != null)
            {
                path = Path.Combine(dir, BuildIni);
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            if (!File.Exists(path))
                return null;
            string section = null;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                    section = line.Substring(1, line.Length - 2).Trim();
                else if (section == "build" && line.Contains("=") && line.Substring(0, line.IndexOf('=')).Trim() == "version")
                    return line.Substring(line.IndexOf('=') + 1).Trim();
            }
            return null;
        }
    }
}
