// Stand-in for the game's HTTP servers (version check, resource list, server list, login notice,
// account-server history), written from what ServerListProxy, ResourceManager and LoginWnd parse.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using SanGuo.Protocol;

namespace GameServer
{
    public partial class LocalServers
    {
        void StartHttp(int port)
        {
            httpListener = new HttpListener();
            httpListener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            httpListener.Start();
            Task.Run(HttpLoop);
        }

        async Task HttpLoop()
        {
            while (running)
            {
                HttpListenerContext ctx;
                try { ctx = await httpListener.GetContextAsync(); }
                catch (Exception) { return; }
                try { Answer(ctx); }
                catch (Exception e) { Print("[http] " + e.Message); }
            }
        }

        void Answer(HttpListenerContext ctx)
        {
            string path = ctx.Request.Url.AbsolutePath;
            string text = null;
            if (path == "/version.xml")
                // The row for this version asks for no app update.
                text = "<VersionCheck>\n<row version=\"" + AppVersion + "\" update=\"false\" force=\"false\"/>\n</VersionCheck>";
            else if (path == "/res/ResInfo.xml")
                // No resource newer than the client's: no rows.
                text = "<ResInfo>\n</ResInfo>";
            else if (path == "/serverlist.xml")
                text = "<ServerList>\n<row CIndex=\"1\" ServerType=\"" + ServerId + "\" status=\"5\" text=\"Local\" HostAddresses=\"127.0.0.1\" IP=\"127.0.0.1\" Port=\""
                    + LobbyPort + "\" des=\"\" Channel=\"all\" SupportVersion=\"" + AppVersion + "\"/>\n</ServerList>";
            else if (path.StartsWith("/notice") && path.EndsWith(".html"))
                text = "Local servers: welcome.";
            else if (path == "/record")
                text = Record(ctx);
            Print("[http] " + ctx.Request.HttpMethod + " " + path + (text == null ? " -> 404" : ""));
            byte[] bytes = Encoding.UTF8.GetBytes(text ?? "not found");
            ctx.Response.StatusCode = text == null ? 404 : 200;
            ctx.Response.ContentType = path.EndsWith(".html") ? "text/html; charset=utf-8" : "text/plain; charset=utf-8";
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        /// <summary>
        /// The account-server history: a=getList answers the account's roles as a JSON array of
        /// {sid,name,lv,vipLv}; a=createUser is the client's report of a login, acknowledged.
        /// </summary>
        string Record(HttpListenerContext ctx)
        {
            string action = ctx.Request.QueryString["a"];
            string form = new System.IO.StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
            string account = null;
            foreach (string pair in form.Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0 && Uri.UnescapeDataString(pair.Substring(0, eq)) == "account")
                    account = Uri.UnescapeDataString(pair.Substring(eq + 1).Replace('+', ' '));
            }
            if (action == "createUser")
                return "{\"ret\":0}";
            if (action != "getList")
                return null;
            List<string> rows = new List<string>();
            lock (accounts)
            {
                Account acc;
                if (account != null && accounts.TryGetValue(account, out acc) && acc.Role != null)
                    rows.Add("{\"sid\":" + ServerId + ",\"name\":\"" + acc.Role.Name.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\",\"lv\":" + ((NGNtyLoginInitInfo)Filled(typeof(NGNtyLoginInitInfo))).level + ",\"vipLv\":0}");
            }
            return "[" + string.Join(",", rows) + "]";
        }
    }
}
