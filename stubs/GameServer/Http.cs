// Stand-in for the game's HTTP servers (version check, resource list, server list, login notice,
// account-server history, pay server), written from what ServerListProxy, ResourceManager, LoginWnd
// and VIPProxy parse.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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
            else if (path == "/pay/order")
                text = PayOrder(Form(ctx));
            else if (path == "/pay/check")
                text = PayCheck(Form(ctx));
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
            string account;
            Form(ctx).TryGetValue("account", out account);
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

        /// <summary>The posted form's fields.</summary>
        static Dictionary<string, string> Form(HttpListenerContext ctx)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (string pair in new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd().Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0)
                    fields[Uri.UnescapeDataString(pair.Substring(0, eq))] = Uri.UnescapeDataString(pair.Substring(eq + 1).Replace('+', ' '));
            }
            return fields;
        }

        int payOrders;

        /// <summary>
        /// The pay server's order for the form's item: a new order id and the item's price (Paynull of its row in Pay.xml,
        /// the pay list the client ships beside its config); an item not in it gets ret 1 and no order.
        /// </summary>
        string PayOrder(Dictionary<string, string> form)
        {
            string item;
            form.TryGetValue("itemid", out item);
            System.Xml.XmlDocument pay = new System.Xml.XmlDocument();
            pay.Load(Path.Combine(UnityEngine.Application.streamingAssetsPath, "Pay.xml"));
            System.Xml.XmlElement row = pay.SelectNodes("/root/row").Cast<System.Xml.XmlElement>().FirstOrDefault(r => r.GetAttribute("ID") == item);
            if (row == null)
                return "{\"ret\":1}";
            return "{\"ret\":0,\"orderid\":\"" + ServerId + "-" + System.Threading.Interlocked.Increment(ref payOrders) + "\",\"amount\":\"" + row.GetAttribute("Paynull") + "\"}";
        }

        /// <summary>
        /// The pay server's check of the pending orders (the orderid field: a JSON object of order id to data): the SDK
        /// stand-in pays nothing, so no order is confirmed and each is answered 1.
        /// </summary>
        static string PayCheck(Dictionary<string, string> form)
        {
            string orders;
            Hashtable pending = form.TryGetValue("orderid", out orders) ? SanGuo.MiniJSON.jsonDecode(orders) as Hashtable : null;
            if (pending == null)
                return "{\"ret\":1}";
            return "{\"ret\":0,\"orders\":{" + string.Join(",", pending.Keys.Cast<string>().Select(k => "\"" + k + "\":1")) + "}}";
        }
    }
}
