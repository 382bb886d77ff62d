/*
 * Keeps a running error log in PlayerPrefs as one Base64 string of UTF-8 text, with entries joined
 * by blank lines, and mirrors each entry to the per-day file kept by CollectError2.
 * SendLocalErrorToServer is a coroutine that posts the decoded log with device, platform, player
 * and version fields. After a successful request it removes only the text it sent. GetLocalError
 * returns the encoded form, so callers decode it with StringFromBase64String.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;


/// <summary>
/// 记录异常错误信息到本地 ，并且合并本地错误信息上传给服务器
/// </summary>
public static class CollectError
{
    public static bool isOpenCollectError = false;

    private static string httpUrl = @"http://203.0.113.10:8080/index.php?m=gm&c=index&a=logError";

    /// <summary>
    /// 保存错误信息到本地
    /// </summary>
    /// <param name="error"></param>
    public static void SaveErrorToLocal(string error)
    {
        // The leading blank lines separate entries in the file copy.
        CollectError2.SaveErrorToLocal(string.Format("\n\n{0}",error));

        // Decode, append with a blank-line separator, then re-encode. A stored "A" plus a new "B"
        // becomes "A\n\nB", and the first entry is stored with no separator.
        string cacheErr = GetLocalError();
        if (!string.IsNullOrEmpty(cacheErr))
        {
            cacheErr = StringFromBase64String(cacheErr);
            cacheErr = string.Format("{0}\n\n{1}", cacheErr, error);
        }
        else
        {
            cacheErr = error;
        }
        cacheErr = StringToBase64String(cacheErr);

        PlayerPrefs.SetString("CollectError_cacheErr", cacheErr);
    }

    /// <summary>
    /// 获取本地错误信息
    /// </summary>
    /// <returns></returns>
    public static string GetLocalError()
    {
        // Returns an empty string when the key is absent. An empty stored value also decodes to an
        // empty string.
        if (PlayerPrefs.HasKey("CollectError_cacheErr"))
        {
            return PlayerPrefs.GetString("CollectError_cacheErr");
        }
        return string.Empty;
    }


    /// <summary>
    /// 清空本地错误信息
    /// </summary>
    /// <returns></returns>
    public static void ClearLocalError()
    {
        // Keeps the key with an empty value. DeleteLocalErrorKey removes the key, and
        // GetLocalError returns an empty string either way.
        PlayerPrefs.SetString("CollectError_cacheErr", string.Empty);
    }

    /// <summary>
    /// 删除本地错误信息key
    /// </summary>
    public static void DeleteLocalErrorKey()
    {
        if (PlayerPrefs.HasKey("CollectError_cacheErr"))
        {
            PlayerPrefs.DeleteKey("CollectError_cacheErr");
        }
    }

    /// <summary>
    /// 发送错误信息到服务器(之前这步操作是同步调的，发送过程中的网络阻塞会导致卡死)
    /// </summary>
    /// <param name="userId"></param>
    /// <param name="account"></param>
    /// <param name="gameServerType"></param>
    /// <returns></returns>
    public static IEnumerator SendLocalErrorToServer(string userId,string account,int gameServerType)
    {
        // Run as a coroutine. The uploaded text is removed from the local log only when the request
        // completes without an error; otherwise the text stays for a later upload.
        WWWForm form = new WWWForm();
        // The log is captured before the request so that errors saved while it is in flight can be
        // told apart afterwards.
        string sentErr = GetLocalError();

        form.AddField("deviceId", SystemInfo.deviceUniqueIdentifier);
        form.AddField("platform", (int)Application.platform);
        form.AddField("operatingSystem", SystemInfo.operatingSystem);
        form.AddField("cacheErr", StringFromBase64String(sentErr));

        form.AddField("playerid", userId);
        form.AddField("account", account);
        form.AddField("area", gameServerType);

        form.AddField("ver", Game.Instance().appVersion);

        WWW www = new WWW(httpUrl, form);
        yield return www;

        if (!string.IsNullOrEmpty(www.error))
        {
        }
        else
        {
            string currentErr = GetLocalError();
            string sentText = StringFromBase64String(sentErr);
            string sentPrefix = sentText + "\n\n";
            // An unchanged log means everything was sent. Otherwise newer entries follow the sent
            // text plus the separator: sent "A" with the log now "A\n\nB" keeps "B". Any other
            // change, or an empty sent text, leaves the log untouched.
            if (currentErr == sentErr)
            {
                ClearLocalError();
            }
            else if (sentText.Length > 0)
            {
                string currentText = StringFromBase64String(currentErr);
                if (currentText.StartsWith(sentPrefix, StringComparison.Ordinal))
                {
                    PlayerPrefs.SetString("CollectError_cacheErr", StringToBase64String(currentText.Substring(sentPrefix.Length)));
                }
            }
        }
    }

    /// <summary>
    /// Encodes text as UTF-8 bytes, then as Base64. StringFromBase64String reverses this and throws
    /// FormatException on text that is not valid Base64.
    /// </summary>
    public static string StringToBase64String(string value)
    {
        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(value);
        return Convert.ToBase64String(bytes);
    }
    public static string StringFromBase64String(string value)
    {
        byte[] bytes = Convert.FromBase64String(value);
        return System.Text.Encoding.UTF8.GetString(bytes);
    }


    public static void SendLocalErrorToServerAsyn(string userId, string account, int gameServerType)
    {
        string str = GetLocalError();
        if (!string.IsNullOrEmpty(str))
        {
        }
    }
}
