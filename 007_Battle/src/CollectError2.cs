/*
 * Appends error text to a plain-text file whose name carries the current year, month and day,
 * reads it back as one string and uploads it. GetLocalError joins lines with no separator, and
 * RemoveSentErrors uses the same joining to find how many leading lines an uploaded string covers.
 * SendLocalErrorToServer is a coroutine that takes the text to send as an argument rather than
 * reading the file itself.
 */
using System;
using System.IO;
using UnityEngine;
using System.Collections;


public static class CollectError2
{
    private const string errorFileName = "collectError.txt";

    public static bool isOpenCollectError = false;

    private static string httpUrl = @"http://203.0.113.10:8080/index.php?m=gm&c=index&a=logError";

    /// <summary>
    /// Windows editor and player write under Application.dataPath, and every other platform under
    /// persistentDataPath. The name is year_month_day_collectError.txt with unpadded numbers, and
    /// it is rebuilt on each access, so it changes when the day does.
    /// </summary>
    public static string ErrorFileNamePath
    {
        get
        {
            string filePath = string.Empty;
            string year = string.Format("{0}_{1}_{2}_", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)
            {
                filePath = string.Format("{0}//{1}{2}", Application.dataPath, year, errorFileName);
            }
            else
            {
                filePath = string.Format("{0}//{1}{2}", Application.persistentDataPath, year, errorFileName);
            }

            return filePath;
        }
    }


    /// <summary>
    /// 收集错误信息
    /// </summary>
    /// <param name="error"></param>
    public static void SaveErrorToLocal(string error)
    {
        // Creates the file if missing, otherwise appends. WriteLine ends each entry with a
        // newline.
        FileInfo info = new FileInfo(ErrorFileNamePath);
        StreamWriter sw = null;
        if (!info.Exists)
        {
            sw = info.CreateText();
        }
        else
        {
            sw = info.AppendText();
        }
        sw.WriteLine(error);
        sw.Close();
        sw.Dispose();
    }

    /// <summary>
    /// 删除文件
    /// </summary>
    public static void DeleteFile()
    {
        File.Delete(ErrorFileNamePath);
    }

    /// <summary>
    /// 获取收集错误信息
    /// </summary>
    /// <returns></returns>
    public static string GetLocalError()
    {
        // Returns an empty string when the file cannot be opened, for example when it does not
        // exist yet. Lines are concatenated with nothing between them, so blank lines vanish and
        // entry boundaries are lost.
        string errorInfos = string.Empty;
        StreamReader sr = null;
        try
        {
            sr = File.OpenText(ErrorFileNamePath);
        }
        catch (Exception)
        {
            return string.Empty;
        }

        string line;
        while ((line = sr.ReadLine()) != null)
        {
            errorInfos = string.Format("{0}{1}", errorInfos, line);
        }
        sr.Close();
        sr.Dispose();

        return errorInfos;
    }



    /// <summary>
    /// 发送错误信息到服务器(之前这步操作是同步调的，发送过程中的网络阻塞会导致卡死)
    /// </summary>
    /// <param name="userId"></param>
    /// <param name="account"></param>
    /// <param name="gameServerType"></param>
    /// <returns></returns>
    public static IEnumerator SendLocalErrorToServer(string userId, string account, int gameServerType,string errorInfos)
    {
        // The sent entries are removed from the file only after the request finishes without an error. Because the path
        // is per day, files from other days stay on disk.
        WWWForm form = new WWWForm();

        form.AddField("deviceId", SystemInfo.deviceUniqueIdentifier);
        form.AddField("platform", (int)Application.platform);
        form.AddField("operatingSystem", SystemInfo.operatingSystem);
        form.AddField("cacheErr", errorInfos);

        form.AddField("playerid", userId);
        form.AddField("account", account);
        form.AddField("area", gameServerType);

        WWW www = new WWW(httpUrl, form);
        yield return www;
        
        if (!string.IsNullOrEmpty(www.error))
        {
            
        }
        else
        {
            RemoveSentErrors(errorInfos);
        }
    }

    /// <summary>
    /// Drops the leading lines whose concatenation equals the uploaded text. Example: lines "ab",
    /// "c", "d" with sent text "abc" stop after two lines, and only "d" is written back.
    /// </summary>
    private static void RemoveSentErrors(string errorInfos)
    {
        string path = ErrorFileNamePath;
        if (!File.Exists(path)) return;
        string[] lines = File.ReadAllLines(path);
        string sent = string.Empty;
        int count = 0;
        // Lines are joined until the joined length reaches the sent length, so later lines written
        // during the upload are never consumed.
        while (count < lines.Length && sent.Length < errorInfos.Length)
        {
            sent = string.Format("{0}{1}", sent, lines[count]);
            count++;
        }
        // If a line boundary does not fall exactly at the end of the sent text, or the leading
        // content changed, nothing is removed.
        if (sent != errorInfos) return;
        // When every line was sent the file is deleted rather than rewritten empty. An empty sent
        // text matches zero lines and removes nothing, unless the file has no lines at all.
        if (count == lines.Length)
        {
            DeleteFile();
            return;
        }
        string[] rest = new string[lines.Length - count];
        Array.Copy(lines, count, rest, 0, rest.Length);
        File.WriteAllLines(path, rest);
    }

    /// <summary>
    /// 以异步的方法 收集游戏中的bug 发给服务器  ，默认没有bug
    /// </summary>
    /// <param name="userId"></param>
    /// <param name="account"></param>
    /// <param name="gameServerType"></param>
    public static void SendLocalErrorToServerAsyn(string userId, string account, int gameServerType)
    {
        string str = GetLocalError();
        if (!string.IsNullOrEmpty(str))
        {
        }
    }
}
