using System;
using System.Collections.Generic;
using CALNEREN.Patterns;
using UnityEngine;
using PlatformSDK;

/// <summary>
/// The client's bridge to the platform SDK: account sign-in, payment, share, analytics, the
/// splash screen, device info and server proxy routes. Without a platform account the client's
/// own account window supplies userID.
/// </summary>
public class SDKProxy : MonoBehaviour
{
    /// <summary>A route that replaces a server address.</summary>
    public class SerProxyInfo
    {
        public string proxyIP;
        public string proxyPort;
    }

    const string LOCAL_PASSWORD_KEY = "sdkLocalPassword";

    public string userID = string.Empty;
    public string nickName = string.Empty;
    public bool sdkInit = false;
    public bool useThirdSDK = false;
    public Dictionary<string, string> payItemInfoDic = new Dictionary<string, string>();

    private string mPassword = string.Empty;

    /// <summary>
    /// The platform account's password; with the client's own account a per-device password is
    /// made once and kept in PlayerPrefs.
    /// </summary>
    public string password
    {
        get
        {
            if (string.IsNullOrEmpty(mPassword) && !string.IsNullOrEmpty(userID))
            {
                mPassword = PlayerPrefs.GetString(LOCAL_PASSWORD_KEY, string.Empty);
                if (string.IsNullOrEmpty(mPassword))
                {
                    mPassword = Guid.NewGuid().ToString("N").Substring(0, 16);
                    PlayerPrefs.SetString(LOCAL_PASSWORD_KEY, mPassword);
                    PlayerPrefs.Save();
                }
            }
            return mPassword;
        }
        set { mPassword = value; }
    }

    public void InitProxy()
    {
        payItemInfoDic = PlatformSdk.GetPayItemInfo();
    }

    /// <summary>Starts the SDK; the login window then signs in through it or shows the account window.</summary>
    public void Init()
    {
        sdkInit = PlatformSdk.Init();
        useThirdSDK = sdkInit;
        Facade.Instance.SendNotification((int)ENotify.LOGIN_SHOW_ACCOUNT);
    }

    public void Login()
    {
        LoginEx(0);
    }

    public void LoginEx(int loginType)
    {
        if (PlatformSdk.Login(loginType))
        {
            Facade.Instance.SendNotification((int)ENotify.LOGIN_ACCOUNT_OK);
        }
    }

    public void Logout()
    {
        PlatformSdk.Logout();
    }

    /// <summary>Signs the current account out and asks for another.</summary>
    public void SwitchUser()
    {
        PlatformSdk.Logout();
        userID = string.Empty;
        nickName = string.Empty;
        Facade.Instance.SendNotification((int)ENotify.LOGIN_LOGOUT_SUCCESS);
        Facade.Instance.SendNotification((int)ENotify.LOGIN_SHOW_ACCOUNT);
    }

    public void CheckUpdate(bool force)
    {
        PlatformSdk.CheckUpdate(force);
    }

    public SerProxyInfo getSerProxyInfo(string ip, string port)
    {
        string[] route = PlatformSdk.GetProxyRoute(ip, port);
        if (route == null || route.Length < 2)
        {
            return null;
        }
        SerProxyInfo info = new SerProxyInfo();
        info.proxyIP = route[0];
        info.proxyPort = route[1];
        return info;
    }

    public void PayWithAmount(string amount, string orderId, string title, string roleId, string zoneId, string productId, string ext)
    {
        PlatformSdk.Pay(amount, orderId, title, roleId, zoneId, productId, ext);
    }

    public void GameSDKPayItemInfo()
    {
        payItemInfoDic = PlatformSdk.GetPayItemInfo();
    }

    public void ShowThridShare(string name, string title, string description, Action<bool> callBack)
    {
        bool success = PlatformSdk.Share(name, title, description);
        if (callBack != null)
        {
            callBack(success);
        }
    }

    public void SendMsgToSdk(string json)
    {
        PlatformSdk.SendMessage(json);
    }

    public void TJUserInfo_Registuser() { PlatformSdk.Track("register:" + userID); }
    public void TJUserInfo_CreateRole() { PlatformSdk.Track("createRole:" + userID); }
    public void TJUserInfo_Login() { PlatformSdk.Track("login:" + userID); }
    public void TJUserInfo_Logout() { PlatformSdk.Track("logout:" + userID); }
    public void TJUserInfo_Buy(int type, int cost) { PlatformSdk.Track("buy:" + type + ":" + cost); }

    public static void TJAD_Init() { PlatformSdk.Track("adInit"); }
    public static void TJDevice_Active() { PlatformSdk.Track("deviceActive"); }

    public static string GetSDKChannel()
    {
        return PlatformSdk.Channel;
    }

    /// <summary>Reports the device to the SDK and returns the same description.</summary>
    public static string SendAndReturnDeviceInfo()
    {
        string info = PlatformSdk.GetDeviceInfo();
        PlatformSdk.Track("device:" + info);
        return info;
    }

    public static void ShowSplashScreen() { PlatformSdk.ShowSplash(); }
    public static void SetSplashProgress(float progress) { PlatformSdk.SetSplash(progress); }
    public static void HideSplashScreen() { PlatformSdk.HideSplash(); }
}
