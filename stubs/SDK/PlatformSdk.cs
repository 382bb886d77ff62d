// Stand-in for the platform SDK behind the client's SDKProxy (sign-in, payment, share, analytics,
// splash screen, device info, proxy routes). Written from SDKProxy's calls. It signs nobody in by
// itself (the client's own account window is used), answers every payment unpaid, reports no
// update, shares nothing and offers no proxy route.
using System;
using System.Collections.Generic;

namespace PlatformSDK
{
    public static class PlatformSdk
    {
        /// <summary>Channel name the client reports to its servers.</summary>
        public static string Channel = "local";

        public static bool SplashVisible { get; private set; }
        public static float SplashProgress { get; private set; }

        /// <summary>Analytics events and messages handed to the SDK, oldest first.</summary>
        public static readonly List<string> Events = new List<string>();

        /// <summary>There is no platform SDK to start; the client falls back to its own account window.</summary>
        public static bool Init()
        {
            Events.Add("init");
            return false;
        }

        /// <summary>No platform account exists, so no sign-in succeeds.</summary>
        public static bool Login(int loginType)
        {
            Events.Add("login:" + loginType);
            return false;
        }

        public static void Logout()
        {
            Events.Add("logout");
        }

        /// <summary>Every payment is answered unpaid.</summary>
        public static bool Pay(string amount, string orderId, string title, string roleId, string zoneId, string productId, string ext)
        {
            Events.Add("pay:" + orderId + ":" + amount);
            return false;
        }

        /// <summary>No app update is ever offered.</summary>
        public static bool CheckUpdate(bool force)
        {
            Events.Add(force ? "update:force" : "update");
            return false;
        }

        /// <summary>No share target exists, so sharing fails.</summary>
        public static bool Share(string name, string title, string description)
        {
            Events.Add("share:" + title);
            return false;
        }

        /// <summary>Store prices by product id; the stand-in store lists none.</summary>
        public static Dictionary<string, string> GetPayItemInfo()
        {
            return new Dictionary<string, string>();
        }

        /// <summary>Returns the route (ip, port) that replaces a server address, or null for a direct link.</summary>
        public static string[] GetProxyRoute(string ip, string port)
        {
            return null;
        }

        public static void Track(string evt)
        {
            Events.Add(evt);
        }

        public static void SendMessage(string json)
        {
            Events.Add("msg:" + json);
        }

        /// <summary>The device as a JSON object: os, device name and processor count.</summary>
        public static string GetDeviceInfo()
        {
            return string.Format("{{\"os\":\"{0}\",\"device\":\"{1}\",\"cpus\":\"{2}\"}}",
                Escape(Environment.OSVersion.ToString()), Escape(Environment.MachineName), Environment.ProcessorCount);
        }

        private static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\"", "\\\"");
        }

        public static void ShowSplash()
        {
            SplashVisible = true;
            SplashProgress = 0f;
        }

        public static void SetSplash(float progress)
        {
            SplashProgress = progress;
        }

        public static void HideSplash()
        {
            SplashVisible = false;
        }
    }
}
