/*
 * Static helpers for the UI and data code: deep copies through binary serialization, shield-word
 * filtering, regex input checks, splitting delimited strings into lists, second-to-text
 * formatting, reading values from string-keyed dictionaries, URL and escape conversions, and NGUI
 * widget, texture and hierarchy utilities. Many helpers catch their own exceptions, log a warning
 * and return a default instead of throwing. The one shared state is the group of static fields
 * that SetPUIWrapContent writes and InitItemDataMain reads when the wrap content calls it back for
 * each row. SetPUIWrapContent must run first, and a later call replaces those values for every
 * wrap that uses the multi-item path.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using Math = System.Math;
using System;
using System.Text;
using System.Text.RegularExpressions;
using SanGuo.DB;

public static class PublicFunction
{
    /// <summary>
    /// Click handler stored by SetPUIWrapContent. InitItemDataMain attaches it to every BoxCollider
    /// in the item clones it creates.
    /// </summary>
    public static UIEventListener.VoidDelegate DealClickUIButton;
    /// <summary>
    /// Per-item fill callback from the last SetPUIWrapContent call. InitItemDataMain calls it once
    /// for each visible item, passing that item's data index.
    /// </summary>
    public static PUIWrapContent.Callback InitItemData;
    /// <summary>
    /// Total data count from the last SetPUIWrapContent call. InitItemDataMain hides any item whose
    /// data index reaches this count.
    /// </summary>
    public static int num = 0;
    /// <summary>
    /// Items per wrap row, copied from the wrap's EachPageNum when that value is non-zero.
    /// </summary>
    public static int EachTypeNum;
    /// <summary>
    /// Horizontal distance between items in a row, used to place cloned items.
    /// </summary>
    public static int EachTypeSpacing;
    /// <summary>Arena zone ids: zones up to TwelveZone are marked by a sprite, ThirteenZone has no path.</summary>
    public const int TwelveZone = 12;
    public const int ThirteenZone = 13;
    // 深拷贝
    public static T Clone<T>(T RealObject)
    {
        // Round trip: serialize the whole object graph into memory, then read a fresh graph back.
        // Every object reachable from RealObject must be marked serializable, or Serialize throws.
        using (Stream objStream = new MemoryStream())
        {
#pragma warning disable SYSLIB0011
            IFormatter formatter = new BinaryFormatter();
#pragma warning restore SYSLIB0011
            formatter.Serialize(objStream, RealObject);
            // Rewind to the start, otherwise Deserialize would begin reading at the end of the
            // stream.
            objStream.Seek(0, SeekOrigin.Begin);
            return (T)formatter.Deserialize(objStream);
        }
    }

    //屏蔽字
    public static void RemoveShieldWord(ref string input)
    {
        // Each shield word becomes exactly three asterisks whatever its length. Matching is
        // ordinal and case-sensitive and follows the dictionary's enumeration order, so an earlier
        // replacement can split a later word so that it no longer matches.
        Dictionary<int, ShieldWord> shieldWords = DBStore.instance.ShieldWordDic();
        foreach (ShieldWord item in shieldWords.Values)
        {
            input = input.Replace(item.Words, "***");
        }
    }

    public static bool IsShieldWord(string input)
    {
        // Returns true at the first shield word found anywhere inside input. An empty word table
        // gives false.
        Dictionary<int, ShieldWord> shieldWords = DBStore.instance.ShieldWordDic();
        foreach (ShieldWord item in shieldWords.Values)
        {
            if (input.Contains(item.Words))
            {
                return true;
            }
        }
        return false;
    }

    // 是否是合法的Email
    public static bool IsEmail(string input)
    {
        string mailExp = @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";
        Regex reg = new Regex(mailExp);
        return reg.IsMatch(input);
    }

    // 是否是数字和英文
    public static bool IsNumAndEnCh(string input)
    {
        // '+' needs at least one character, so an empty string gives false. Only ASCII letters and
        // digits pass; spaces, underscores and punctuation fail.
        string mailExp = @"^[A-Za-z0-9]+$";
        Regex reg = new Regex(mailExp);
        return reg.IsMatch(input);
    }

    // 是否是数字和英文和中文
    public static bool IsNumAndEnChAndChineseCh(string input)
    {
        // Same rule as IsNumAndEnCh, but it also accepts characters in the range bounded by the
        // two CJK characters written in the pattern.
        string mailExp = @"^[A-Za-z0-9\一-\龥]+$";
        Regex reg = new Regex(mailExp);
        return reg.IsMatch(input);
    }
    #region 根据字符串解析List
    //解析成可视化字符串 str = "1,2,3,4,5,6,7"
    //Base64解码
    public static string DecodeBase64String(string str)
    {
        // Invalid Base64 throws FormatException to the caller. The bytes are decoded with
        // Encoding.Default, so how non-ASCII text comes out depends on the platform's default
        // encoding.
        byte[] outputb = Convert.FromBase64String(str);
        return Encoding.Default.GetString(outputb);
    }
    //解析成字符类型的list
    public static List<string> GetListStringBySplitString(string splitStr, char c)
    {
        // Null or empty input gives an empty list, not null. Empty pieces are kept: "1,,2" split
        // on ',' gives "1", "", "2".
        List<string> tempL = new List<string>();
        if (!string.IsNullOrEmpty(splitStr))
        {
            string[] strs = splitStr.Split(c);
            for (int i = 0; i < strs.Length; i++)
            {
                tempL.Add(strs[i]);
            }
        }
        return tempL;
    }
    //解析成int类型的list
    public static List<int> GetListIntBySplitString(string splitStr, char c)
    {
        // Pieces that do not parse are skipped with a warning: "1,a,3" gives [1, 3]. Null or empty
        // input logs a warning and returns an empty list.
        List<int> tempL = new List<int>();
        if (!string.IsNullOrEmpty(splitStr))
        {
            string[] strs = splitStr.Split(c);
            for (int i = 0; i < strs.Length; i++)
            {
                int value = 0;
                bool isOk = int.TryParse(strs[i], out value);
                if (isOk)
                {
                    tempL.Add(value);
                }
                else
                {
                    Debug.LogWarning(string.Format("string is not int format={0}/splitStr={1}/c={2}", strs[i], splitStr, c));
                }
            }
        }
        else
        {
            Debug.LogWarning(string.Format("Null/splitStr={0}/c={1}", splitStr, c));
        }
        return tempL;
    }
    #endregion

    /// <summary>
    /// Releases and destroys the camera's target texture when it is the one named name, so a
    /// window that makes a new render texture on every show does not leave the old one behind.
    /// </summary>
    public static void ReleaseTargetTexture(Camera camera, string name)
    {
        RenderTexture old = camera.targetTexture;
        if (old != null && old.name == name)
        {
            // The camera is detached first, so it no longer points at a texture that is about to
            // be released and destroyed.
            camera.targetTexture = null;
            old.Release();
            UnityEngine.Object.Destroy(old);
        }
    }

    #region 设置贴图大小  SetTextureSize(UITexture uiTex,Vector2 size ,Texture tex)

    // 设置贴图大小
    public static void SetTextureImageAndSize(UITexture uiTex, Texture tex, bool snap, Vector2 size)
    {
        // If either argument is null nothing changes, and the widget keeps its old texture and
        // size.
        if (uiTex != null && tex != null)
        {
            uiTex.mainTexture = tex;
            SetTextureSize(uiTex, snap, size);
        }
    }

    public static void SetTextureSize(UITexture uiTex, bool snap, Vector2 size)
    {
        if (uiTex != null)
        {
            // With snap set and a texture present, the texture's pixel size replaces size.
            // Otherwise size is cast to int, which truncates: (10.7, 5.2) gives a 10×5 widget.
            if (snap && uiTex.mainTexture != null)
            {
                size = new Vector2(uiTex.mainTexture.width, uiTex.mainTexture.height);
            }
            uiTex.width = (int)size.x;
            uiTex.height = (int)size.y;
        }
    }
    #endregion


    #region 通过获得路径上的GameObject上的组件
    public static T GetComponentByLocalPath<T>(GameObject go, string localPath) where T : Component
    {
        // Shorthand for the overload below with needWarming set to true.
        return GetComponentByLocalPath<T>(go, localPath, true);
    }

    public static T GetComponentByLocalPath<T>(GameObject go, string localPath, bool needWarming) where T : Component
    {
        GameObject target = null;
        // A null go searches the whole scene with GameObject.Find. Otherwise FindChild resolves
        // localPath relative to go, and a nested path such as "A/B" is allowed. The result is null
        // when no object is found or the object has no T.
        if (go == null)
        {
            //查找通过根节点获得
            target = GameObject.Find(localPath);
        }
        else
        {
            //如果有子节点
            if (go.transform.childCount > 0)
            {
                Transform targetTran = go.transform.FindChild(localPath);
                if (targetTran != null)
                {
                    target = targetTran.gameObject;
                }
            }
        }
        //如果没有找到
        if (target == null)
        {
            return null;
        }
        return target.GetComponent<T>();
    }
    #endregion

    #region 通过获取路径上的GameObject
    // 获取自己以及所有子节点上的组件
    public static List<T> GetComponentsAll<T>(GameObject go) where T : Component
    {
        List<T> list = new List<T>();
        if (go != null)
        {
            // go's own component is added first, so it heads the list.
            T tComponent = go.GetComponent<T>();
            if (tComponent != null)
            {
                list.Add(tComponent);
            }
            // GetComponentsInChildren also returns components on go itself, so go's own component
            // is skipped there to keep it in the list once.
            T[] tComponents = go.GetComponentsInChildren<T>();
            if (tComponents != null)
            {
                int count = tComponents.Length;
                for (int i = 0; i < count; i++)
                {
                    T t = tComponents[i];
                    if (t != tComponent) list.Add(t);
                }
            }
        }
        return list;
    }

    // 获取自己以及所有子节点上的组件
    public static List<T> GetComponentsAll<T>(GameObject go, bool includeInactive) where T : Component
    {
        List<T> list = new List<T>();
        if (go != null)
        {
            T tComponent = go.GetComponent<T>();
            if (tComponent != null)
            {
                list.Add(tComponent);
            }
            // Works like the overload above, but includeInactive decides whether components under
            // inactive children are collected too.
            T[] tComponents = go.GetComponentsInChildren<T>(includeInactive);
            if (tComponents != null)
            {
                int count = tComponents.Length;
                for (int i = 0; i < count; i++)
                {
                    T t = tComponents[i];
                    if (t != tComponent) list.Add(t);
                }
            }
        }
        return list;
    }
    #endregion

    #region 判定点位是否在某个区域里--碰撞判定用
    // 判定点位是否在填充区内 JudgePointIfInScall
    public static bool JudgePointIfInScall(Vector3 pos, Vector2 posLeftDown, Vector2 posRightUp)
    {
        try
        {
            // Both bounds are inclusive and z is ignored: (2, 0, 9) counts as inside the box from
            // (0, 0) to (2, 2).
            if (pos.x >= posLeftDown.x && pos.x <= posRightUp.x && pos.y >= posLeftDown.y && pos.y <= posRightUp.y)
            {
                return true;
            }
        }
        catch (Exception e)
        {
            Debug.LogWarning(string.Format("Catch={0}", e.Message));
        }
        return false;
    }
    #endregion

    #region 时间转换  TransTimeSecondIntToString
    /// <summary>
    /// 时间转换 1：转换格式一
    /// </summary>
    public static string TransTimeSecondIntToStringRemoveSecond(int second)
    {
        StringBuilder timeSb = new StringBuilder();
        try
        {
            // The result always starts with "[b]", adds hours only when they are positive, then
            // minutes, and drops seconds: 3725 gives "[b]1h 2m".
            timeSb.Append("[b]");
            int hour = second / 3600;
            int minute = (second % 3600) / 60;
            int scon = second % 60;
            // Under one minute is shown as 1m, never 0m: 30 gives "[b]1m".
            if (hour <= 0 && minute <= 0) minute = 1;
            if (hour > 0)
            {
                timeSb.Append(hour.ToString());
                timeSb.Append("h");
                timeSb.Append(" ");
            }
            timeSb.Append(minute.ToString());
            timeSb.Append("m");
        }
        catch (Exception e)
        {
            Debug.LogWarning(string.Format("Catch={0}", e.Message));
        }
        return timeSb.ToString();
    }
    /// <summary>
    /// 时间转换 2：转换格式二
    /// </summary>
    public static string TransTimeSecondIntToStringRemoveHour(int second)
    {
        StringBuilder timeSb = new StringBuilder();
        try
        {
            // Hours are dropped, and minutes are taken within the hour, so 3725 gives "02:05"
            // rather than 62 minutes.
            int hour = second / 3600;
            int minute = (second % 3600) / 60;
            int scon = second % 60;

            if (minute < 10)
            {
                timeSb.Append("0");
                timeSb.Append(minute.ToString());
            }
            else
            {
                timeSb.Append(minute.ToString());
            }
            timeSb.Append(":");
            if (scon < 10)
            {
                timeSb.Append("0");
                timeSb.Append(scon.ToString());
            }
            else
            {
                timeSb.Append(scon.ToString());
            }
        }
        catch (Exception e)
        {
            Debug.LogWarning(string.Format("Catch={0}", e.Message));
        }
        return timeSb.ToString();
    }

    public static string TransTimeSecondIntToStringRemoveHourNozero(int second)
    {
        StringBuilder timeSb = new StringBuilder();
        try
        {
            int hour = second / 3600;
            int minute = (second % 3600) / 60;
            int scon = second % 60;

            // Minutes are not padded but seconds are: 3725 gives "2:05" and 65 gives "1:05".
            timeSb.Append(minute.ToString());
            timeSb.Append(":");
            if (scon < 10)
            {
                timeSb.Append("0");
                timeSb.Append(scon.ToString());
            }
            else
            {
                timeSb.Append(scon.ToString());
            }
        }
        catch (Exception e)
        {
            Debug.LogWarning(string.Format("Catch={0}", e.Message));
        }
        return timeSb.ToString();
    }
    /// <summary>
    /// 转换时间1
    /// </summary>
    /// <param name="second"></param>
    /// <returns></returns>
    public static string TransTimeSecondIntToStringToZheng1(int second)
    {
        StringBuilder timeSb = new StringBuilder();
        int day = 0, hour = 0, minute = 0, scon = 0;
        try
        {
            // Splits the value into days, hours, minutes and seconds, and appends each unit with
            // its localized suffix when it is positive. Seconds are appended even at zero: 90061
            // gives all four units, 3600 gives 1 hour then 0 seconds.
            day = second / 86400;
            hour = second % 86400 / 3600;
            minute = (second % 3600) / 60;
            scon = second % 60;

            if (day > 0)
            {
                timeSb.Append(day.ToString());
                timeSb.Append(Game.GetLanguageByKey("Lottery1000001"));
            }
            if (hour > 0)
            {
                timeSb.Append(hour.ToString());
                timeSb.Append(Game.GetLanguageByKey("WuShuang000064"));
            }
            if (minute > 0)
            {
                timeSb.Append(minute.ToString());
                timeSb.Append(Game.GetLanguageByKey("GuildBattleTitle00030"));
            }
            if (scon >= 0)
            {
                timeSb.Append(scon.ToString());
                timeSb.Append(Game.GetLanguageByKey("GuildBattleTitle00031"));
            }
        }
        catch (Exception e)
        {
            Debug.LogWarning(string.Format("Catch={0}", e.Message));
        }
        return timeSb.ToString();
    }

    public static string TransTimeSecondIntToStringToZheng(int second)
    {
        StringBuilder timeSb = new StringBuilder();
        int day = 0, hour = 0, minute = 0, scon = 0;
        try
        {
            // Only the largest non-zero unit is shown: 90061 gives days only, 3725 gives hours
            // only, and 0 gives "0" with the seconds suffix.
            day = second / 86400;
            hour = second % 86400 / 3600;
            minute = (second % 3600) / 60;
            scon = second % 60;
            if (day > 0)
            {
                timeSb.Append(day.ToString());
                timeSb.Append(Game.GetLanguageByKey("Lottery1000001"));
            }
            else if (hour > 0)
            {
                timeSb.Append(hour.ToString());
                timeSb.Append(Game.GetLanguageByKey("WuShuang000064"));
            }
            else if (minute > 0)
            {
                timeSb.Append(minute.ToString());
                timeSb.Append(Game.GetLanguageByKey("GuildBattleTitle00030"));

            }
            else if (scon >= 0)
            {
                timeSb.Append(scon.ToString());
                timeSb.Append(Game.GetLanguageByKey("GuildBattleTitle00031"));
            }
        }
        catch (Exception e)
        {
            Debug.LogWarning(string.Format("Catch={0}", e.Message));
        }
        return timeSb.ToString();
    }

    /// <summary>
    /// 时间转换 3：转换格式三
    /// </summary>
    public static string TransTimeSecondIntToString(int second)
    {
        StringBuilder timeSb = new StringBuilder();
        try
        {
            // Each field is padded to two digits as HH:MM:SS, and hours are not wrapped at 24:
            // 3725 gives "01:02:05", 360000 gives "100:00:00".
            int hour = second / 3600;
            int minute = (second % 3600) / 60;
            int scon = second % 60;

            if (hour < 10)
            {
                timeSb.Append("0");
                timeSb.Append(hour.ToString());
            }
            else
            {
                timeSb.Append(hour.ToString());
            }
            timeSb.Append(":");
            if (minute < 10)
            {
                timeSb.Append("0");
                timeSb.Append(minute.ToString());
            }
            else
            {
                timeSb.Append(minute.ToString());
            }
            timeSb.Append(":");
            if (scon < 10)
            {
                timeSb.Append("0");
                timeSb.Append(scon.ToString());
            }
            else
            {
                timeSb.Append(scon.ToString());
            }
        }
        catch (Exception e)
        {
            Debug.LogWarning(string.Format("Catch={0}", e.Message));
        }
        return timeSb.ToString();
    }

    public static string TransTimeSecondIntToString(long second)
    {
        StringBuilder timeSb = new StringBuilder();
        try
        {
            // Same format as the int overload, for values beyond the int range.
            long hour = second / 3600;
            long minute = (second % 3600) / 60;
            long scon = second % 60;

            if (hour < 10)
            {
                timeSb.Append("0");
                timeSb.Append(hour.ToString());
            }
            else
            {
                timeSb.Append(hour.ToString());
            }
            timeSb.Append(":");
            if (minute < 10)
            {
                timeSb.Append("0");
                timeSb.Append(minute.ToString());
            }
            else
            {
                timeSb.Append(minute.ToString());
            }
            timeSb.Append(":");
            if (scon < 10)
            {
                timeSb.Append("0");
                timeSb.Append(scon.ToString());
            }
            else
            {
                timeSb.Append(scon.ToString());
            }
        }
        catch (Exception e)
        {
            Debug.LogWarning(string.Format("Catch={0}", e.Message));
        }
        return timeSb.ToString();
    }

    public static int ConvertTimeToSecond(string time)
    {
        String[] str = time.Split(':');
        int hour = 0;
        int minute = 0;
        int second = 0;
        // Fewer than three ':'-separated parts gives 0. A part that does not parse counts as 0,
        // and extra parts are ignored: "01:02:05" gives 3600 + 120 + 5 = 3725.
        if (str.Length <= 2) return 0;
        int.TryParse(str[0], out hour);
        int.TryParse(str[1], out minute);
        int.TryParse(str[2], out second);
        hour *= 3600;
        minute *= 60;
        second = hour + minute + second;
        return second;
    }
    #endregion

    #region 缩放target的Scall到指定的原始尺寸内
    // 缩放target的Scall到指定的原始尺寸内 AutoFixTransformScallToTarget
    public static void AutoFixTransformScallToTarget(Transform tran, Vector3 targertScall)
    {
        try
        {
            // Only shrinks. When an axis is over its target, x and y are scaled by the same ratio,
            // so their proportion stays the same; z is untouched. Example: (4, 2, 1) against
            // target (2, 2, 1) gives ratio 0.5 and (2, 1, 1), and y then already fits.
            Vector3 curScall = tran.localScale;
            if (curScall.x > targertScall.x)
            {
                float ratio = targertScall.x / curScall.x;
                curScall = new Vector3(curScall.x * ratio, curScall.y * ratio, curScall.z);
            }
            if (curScall.y > targertScall.y)
            {
                // The y check uses the scale already reduced by the x step.
                float ratio = targertScall.y / curScall.y;
                curScall = new Vector3(curScall.x * ratio, curScall.y * ratio, curScall.z);
            }
            tran.localScale = curScall;
        }
        catch (Exception e)
        {
            Debug.LogWarning(string.Format("Catch={0}", e.Message));
        }
    }
    #endregion
    #region MyRegion
    // 去除xml上的特殊字符
    public static string RemoveXmlValueSpecialCharacters(string xmlValue)
    {
        // Only these three entities are converted; any other entity stays as written.
        string newStr = xmlValue.Replace("&nbsp;", " ");
        newStr = newStr.Replace("&brvbar;", "|");
        newStr = newStr.Replace("&gt;", ">");
        return newStr;
    }

    // 特殊json字符处理
    public static string DealReplaceJsonSpace(string content)
    {
        // Every '+' becomes a space first. Then text shaped like a four-digit, two-digit,
        // two-digit date, optional spaces and hh:mm:ss has its spaces turned back into '+' by
        // OutPutMatch. So '+' survives only inside such date-time text, where original spaces also
        // become '+'.
        string dateStr1 = content.Trim().Replace("+", " ");
        Regex regex = new Regex(@"\d{4}[-](\d{2})[-]\d{2}\s*\d{2}[:]\d{2}[:]\d{2}", RegexOptions.IgnoreCase);
        string newContent1 = regex.Replace(dateStr1, new MatchEvaluator(OutPutMatch));
        return newContent1;
    }

    //内部调用
    public static string OutPutMatch(Match match)
    {
        // Match evaluator used by DealReplaceJsonSpace; it turns each space in the matched text
        // into '+'.
        string realStr = match.Value;
        realStr = realStr.Replace(" ", "+");
        return realStr;
    }

    // UTF8字符串转normal character，用于网页数据显示
    public static string ConvertToUrlCode(string unicodeString)
    {
        // EscapeUriString escapes spaces and non-ASCII characters but leaves reserved characters
        // such as '/', '?' and '&' as they are, so a whole URL keeps its structure.
        return Uri.EscapeUriString(unicodeString);
    }

    // 编码URL地址
    public static string ConvertToUrlEnCode(string unicodeString)
    {
        // Unlike ConvertToUrlCode, this also escapes reserved characters, which suits a single
        // value placed inside a URL.
        return WWW.EscapeURL(unicodeString);
    }

    // 把字符串中所有的unicode字符转换为汉字
    public static string ConvertToChinese(string unicodeString)
    {
        if (string.IsNullOrEmpty(unicodeString)) return string.Empty;
        string retString = unicodeString;
        try
        {
            Regex regex = new Regex(@"\\u[0123456789abcdef]{4}", RegexOptions.IgnoreCase);
            MatchCollection matches = regex.Matches(unicodeString);
            int matchCount = matches.Count;
            for (int i = 0; i < matchCount; i++)
            {
                Match match = matches[i];
                retString = retString.Replace(match.Value, ConverUnicodeStringToChar(match.Value).ToString());
            }
        }
        catch (Exception e)
        {
            Debug.LogWarning(string.Format("Catch={0}", e.Message));
        }
        return retString;
    }

    // 把字符串转换为unicode字符
    private static char ConverUnicodeStringToChar(string str)
    {
        char c = (char)0;
        try
        {
            // Drops the two-character prefix and parses the rest as hex. If parsing fails the
            // warning is logged and char 0 is returned.
            c = (char)(int.Parse(str.Remove(0, 2), System.Globalization.NumberStyles.HexNumber));
        }
        catch (Exception e)
        {
            Debug.LogWarning(string.Format("Catch={0}", e.Message));
        }
        return c;
    }

    /// <summary>
    /// 解密URL硬编码数据
    /// </summary>
    /// <param name="str">URL编码字符</param>
    /// <returns></returns>
    public static string UTF8ToGB2312(string str)
    {
        try
        {
            // Null gives an empty string. Uri.HexUnescape turns one %XX sequence into one char and
            // moves i past it, and other characters are copied one by one. At the end every '+'
            // becomes a space. Any exception makes the method return null.
            if (str == null) return string.Empty;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            int len = str.Length;
            int i = 0;
            while (i != len)
            {
                if (Uri.IsHexEncoding(str, i))//如果是16进制
                {
                    sb.Append(Uri.HexUnescape(str, ref i));
                }
                else
                {
                    sb.Append(str[i++]);
                }
            }
            return sb.ToString().Replace("+", " ");
        }
        catch
        {
            return null;
        }
    }

    // 转换List<string>成为一个字符串，用“，”隔开
    public static string TransListToJson(List<string> list)
    {
        // Items are joined with "," and not quoted: ["a", "b"] gives "a,b". A null list is caught
        // and logged, and the result is "".
        StringBuilder json = new StringBuilder();
        try
        {
            for (int i = 0; i < list.Count; ++i)
            {
                if (i > 0)
                {
                    json.Append(",");
                }
                json.Append(list[i]);
            }
        }
        catch (Exception e)
        {
            Debug.LogWarning(string.Format("Catch={0}", e.Message));
        }
        return json.ToString();
    }

    // 转换Dictionary<string, string>成为可传输的字符串
    public static string TransToJson(Dictionary<string, string> dic)
    {
        // Builds {"key":"value",...} with keys written as they are. Null values become empty
        // strings. Other values lose their braces and go through TransCodeEnToCn, so quotes,
        // colons and commas inside a value turn full-width and cannot end the field: "x,y" becomes
        // "x，y". An exception leaves the text without its closing brace.
        StringBuilder json = new StringBuilder("{");
        try
        {
            int count = 0; string value = string.Empty;
            foreach (string str in dic.Keys)
            {
                if (count > 0)
                {
                    json.Append(",");
                }
                value = dic[str];
                if (value == null)
                {
                    value = string.Empty;
                }
                else
                {
                    // 替换掉所有非法字符
                    value = value.Replace("{", string.Empty);
                    value = value.Replace("}", string.Empty);
                    value = TransCodeEnToCn(value);
                }
                json.Append("\"");
                json.Append(str);
                json.Append("\":\"");
                json.Append(value);
                json.Append("\"");
                count++;
            }
            json.Append("}");
        }
        catch (Exception e)
        {
            Debug.LogWarning(string.Format("Catch={0}", e.Message));
        }
        return json.ToString();
    }

    public static string TransCodeEnToCn(string code)
    {
        if (code == null) return null;

        code = code.Replace("{", "{");
        code = code.Replace("}", "}");
        code = code.Replace("[", "【");
        code = code.Replace("]", "】");
        code = code.Replace("\"", "“");
        code = code.Replace(":", "：");
        code = code.Replace(",", "，");

        code = code.Replace("#", string.Empty);
        code = code.Replace("$", string.Empty);

        code = code.Replace(@"/*", "*");
        code = code.Replace(@"*/", "*");

        return code;
    }
    #endregion
    // 判定检查数据基本信息OK
    public static int JudgeDataOk(Dictionary<string, string> dic)
    {
        try
        {
            // The "cd" value is parsed as an int. A null dictionary, a missing key or a value that
            // does not parse (caught and logged) gives -1.
            if (dic != null && dic.ContainsKey("cd"))
            {
                int code = int.Parse(dic["cd"]);
                return code;
            }
        }
        catch (Exception e)
        {
            Debug.LogWarning(string.Format("Catch={0}", e.Message));
        }
        return -1;
    }

    // 获得检查数据基本信息OK 信息
    public static string JudgeDataDetail(Dictionary<string, string> dic)
    {
        try
        {
            // Returns the "dt" value, or an empty string for a null dictionary or a missing key.
            if (dic != null && dic.ContainsKey("dt"))
            {
                string detail = dic["dt"];
                return detail;
            }
        }
        catch (Exception e)
        {
            Debug.LogWarning(string.Format("Catch={0}", e.Message));
        }
        return string.Empty;
    }

    // 通过字典取回检查并数据
    public static int JudgeDataResultAndDetail(Dictionary<string, string> dic, out string detail)
    {
        try
        {
            // The detail is read before the code, so the out parameter is set before any return.
            // If an exception reaches this level, detail holds the exception message and the code
            // is -1.
            detail = PublicFunction.JudgeDataDetail(dic);
            return PublicFunction.JudgeDataOk(dic);
        }
        catch (Exception e)
        {
            Debug.LogWarning(string.Format("Catch={0}", e.Message));
            detail = string.Format("Catch={0}", e.Message);
            return -1;
        }
    }

    // 通过字典取回字符串对象
    public static string GetStringFromDic(Dictionary<string, string> dic, string key)
    {
        // A null dictionary or a missing key logs a warning and returns null; a present key
        // returns its value, even when that value is null.
        if (dic != null && dic.ContainsKey(key))
        {
            return dic[key];
        }
        Debug.LogWarning(string.Format("GetStringFromDic：Key={0}/字典为空或者关键字不存在！", key));
        return null;
    }

    // 通过字典取回整数对象
    public static int GetIntFromDic(Dictionary<string, string> dic, string key)
    {
        // For a present key, a null or empty value gives 0 and a value that does not parse also
        // gives 0 through TryParse. Only a missing key or null dictionary gives -1 with a warning.
        if (dic != null && dic.ContainsKey(key))
        {
            if (dic[key] == null || dic[key] == string.Empty) return 0;
            int count = 0;
            int.TryParse(dic[key], out count);
            return count;
        }
        Debug.LogWarning(string.Format("GetIntFromDic：Key={0}/字典为空或者关键字不存在！", key));
        return -1;
    }

    // 通过字典取回整数对象
    public static long GetLongFromDic(Dictionary<string, string> dic, string key)
    {
        // Same rules as GetIntFromDic: 0 for an empty value, -1 for a missing key.
        if (dic != null && dic.ContainsKey(key))
        {
            if (dic[key] == null || dic[key] == string.Empty) return 0L;
            long count = 0L;
            long.TryParse(dic[key], out count);
            return count;
        }
        Debug.LogWarning(string.Format("GetLongFromDic：Key={0}/字典为空或者关键字不存在！", key));
        return -1L;
    }

    // 通过字典取回浮点对象
    public static float GetFloatFromDic(Dictionary<string, string> dic, string key)
    {
        // float.TryParse follows the current culture, so which decimal separator is accepted
        // depends on the thread's culture settings.
        if (dic != null && dic.ContainsKey(key))
        {
            if (dic[key] == null || dic[key] == string.Empty) return 0f;
            float count = 0f;
            float.TryParse(dic[key], out count);
            return count;
        }
        Debug.LogWarning(string.Format("GetFloatFromDic：Key={0}/字典为空或者关键字不存在！", key));
        return -1f;
    }

    // 通过字典的字典取回字符串对象
    public static string GetStringFromDic(Dictionary<string, Dictionary<string, Dictionary<string, string>>> dic, string key1, string key2)
    {
        // With key2 null this returns the first key of the middle dictionary; otherwise it returns
        // the first key of the inner dictionary under key2. "First" means Dictionary enumeration
        // order. An empty dictionary falls through to the warning and null.
        if (dic != null && dic.ContainsKey(key1))
        {
            Dictionary<string, Dictionary<string, string>> middleDic = dic[key1];
            if (key2 == null)
            {
                foreach (string key in middleDic.Keys)
                {
                    return key;
                }
            }
            else
            {
                if (middleDic.ContainsKey(key2))
                {
                    Dictionary<string, string> dic1 = middleDic[key2];
                    foreach (string key in dic1.Keys)
                    {
                        return key;
                    }
                }
            }
        }
        Debug.LogWarning(string.Format("GetStringFromDic：Key1={0}/Key2={1}/字典为空或者关键字不存在！", key1, key2));
        return null;
    }

    // 通过字典的字典取回整数对象
    public static int GetIntFromDic(Dictionary<string, Dictionary<string, Dictionary<string, string>>> dic, string key1, string key2)
    {
        // Same lookup as the string overload, but the key goes through int.Parse, so a non-numeric
        // key throws rather than returning 0. A missing path gives 0.
        if (dic != null && dic.ContainsKey(key1))
        {
            Dictionary<string, Dictionary<string, string>> middleDic = dic[key1];
            if (key2 == null)
            {
                foreach (string key in middleDic.Keys)
                {
                    return int.Parse(key);
                }
            }
            else
            {
                if (middleDic.ContainsKey(key2))
                {
                    Dictionary<string, string> dic1 = middleDic[key2];
                    foreach (string key in dic1.Keys)
                    {
                        return int.Parse(key);
                    }
                }
            }
        }
        Debug.LogWarning(string.Format("GetIntFromDic：Key1={0}/Key2={1}/字典为空或者关键字不存在！", key1, key2));
        return 0;
    }

    // 通过第一层字典取回字典组
    public static Dictionary<string, Dictionary<string, string>> GetDicFromDic(Dictionary<string, Dictionary<string, Dictionary<string, string>>> dic, string key)
    {
        // A null dictionary or a missing key logs a warning and returns null.
        if (dic != null && dic.ContainsKey(key))
        {
            return dic[key];
        }
        Debug.LogWarning(string.Format("GetDicFromDic：Key={0}/字典为空或者关键字不存在！", key));
        return null;
    }

    // 从#文本中拼接回字符串  GetStringFromText
    public static string GetStringFromText(string text, int index)
    {
        // Uses '#' as the separator.
        return GetStringFromText(text, index, '#');
    }

    // 从某些自定义字符连接中得到字符串
    public static string GetStringFromText(string text, int index, char split)
    {
        // An index out of range gives an empty string: ("a#b#c", 1) gives "b", index 5 gives "".
        string retStr = string.Empty;
        string[] splitStr = text.Split(split);
        if (index >= 0 && index < splitStr.Length)
        {
            retStr = splitStr[index];
            return retStr;
        }
        return retStr;
    }

    // 从#文本中拼接回整数   GetIntFromText
    public static int GetIntFromText(string text, int index)
    {
        // Uses '#' as the separator.
        return GetIntFromText(text, index, '#');
    }

    // 从某些自定义字符连接中得到整数
    public static int GetIntFromText(string text, int index, char split)
    {
        // An index out of range, or a piece that does not parse, gives 0.
        string[] splitStr = text.Split(split);
        if (index >= 0 && index < splitStr.Length)
        {
            string temp = splitStr[index];
            int tempCount = 0;
            int.TryParse(temp, out tempCount);
            return tempCount;
        }
        return 0;
    }
    /// <summary>
    /// 销毁节点下所有子物体
    /// </summary>
    /// <param name="targe"></param>
    public static void DestoryTargeAllChildren(GameObject targe)
    {
        // Destroy takes effect later in the frame, so childCount and the child indices stay fixed
        // during the loop and each child is visited once.
        Transform tran = targe.transform;
        if (tran == null)
        {
            Debug.LogWarning("DestoryTargeChildren / tran is Null !");
            return;
        }
        if (tran.childCount > 0)
        {
            for (int i = 0; i < tran.childCount; i++)
            {
                GameObject.Destroy(tran.GetChild(i).gameObject);
            }
        }
    }
    /// <summary>
    /// 销毁节点下所有子物体(不包括某个物体)
    /// </summary>
    /// <param name="targe"></param>
    public static void DestoryTargeAllChildren(GameObject targe,GameObject go)
    {
        Transform tran = targe.transform;
        if (tran == null)
        {
            Debug.LogWarning("DestoryTargeChildren / tran is Null !");
            return;
        }
        if (tran.childCount > 0)
        {
            for (int i = 0; i < tran.childCount; i++)
            {
                GameObject g = tran.GetChild(i).gameObject;
                // The child that is the same object as go is kept; all other children are
                // destroyed.
                if (!g.Equals(go)) GameObject.Destroy(g);
            }
        }
    }
    /// <summary>
    /// 销毁节点下所有子物体(不包括两个物体) 
    /// </summary>
    /// <param name="targe"></param>
    public static void DestoryTargeAllChildren(GameObject targe, GameObject go, GameObject go2)
    {
        Transform tran = targe.transform;
        if (tran == null)
        {
            Debug.LogWarning("DestoryTargeChildren / tran is Null !");
            return;
        }
        if (tran.childCount > 0)
        {
            for (int i = 0; i < tran.childCount; i++)
            {
                GameObject g = tran.GetChild(i).gameObject;
                // Children matching either go or go2 are kept; a null go2 keeps only go.
                if (g != go && g != go2) GameObject.Destroy(g);
            }
        }
    }
    /// <summary>
    /// 根据节点名字查找对应targe节点下面的节点
    /// </summary>
    /// <param name="targe"></param>
    /// <param name="Name"></param>
    /// <returns></returns>
    public static GameObject FindChildByNameInTager(GameObject targe, string Name)
    {
        Transform tran = targe.transform;
        if (tran == null) return null;
        // Only direct children are searched, and the first child with that name is returned.
        for (int i = 0; i < tran.childCount; i++)
        {
            if (tran.GetChild(i).name == Name) return tran.GetChild(i).gameObject;
        }
        return null;
    }

    /// <summary>
    /// 计算物体obj1移动到物体obj2的位置时，obj1的相对坐标
    /// </summary>
    /// <param name="obj1"></param>
    /// <param name="obj2"></param>
    /// <returns></returns>
    public static Vector3 CountVector3FromObj1ToObj2(GameObject obj1, GameObject obj2)
    {
        if (obj2 != null && obj1 != null)
        {
            // Moves obj1 to obj2's world position for a moment, reads the resulting local position
            // in obj1's parent space, then restores the old local position, so obj1 is unchanged
            // afterwards.
            Vector3 posInit = obj1.transform.localPosition;
            obj1.transform.position = obj2.transform.position;
            Vector3 posEnd = obj1.transform.localPosition;
            obj1.transform.localPosition = posInit;
            return posEnd;
        }
        return Vector3.zero;
    }

    public static string SetLabelColor(string colorFront, string label, string colorBehind)
    {
        // Concatenates the three parts: "[ff0000]", "Hi" and "[-]" give "[ff0000]Hi[-]".
        StringBuilder stirng = new StringBuilder(colorFront);
        stirng.Append(label);
        stirng.Append(colorBehind);
        return stirng.ToString();
    }
    /// <summary>
    /// 颜色约束1到4之间
    /// </summary>
    /// <param name="star"></param>
    /// <returns></returns>
    public static int StarConditions(int star)
    {
        // Clamps to 1–4: 0 gives 1 and 7 gives 4.
        if (star < 1) star = 1;
        else if (star > 4) star = 4;
        return star;
    }
    /// <summary>
    /// 复制组件
    /// </summary>
    public static GameObject CopyComponent(GameObject incomplete, GameObject complete)
    {
        // Transforms are paired by index in GetComponentsInChildren order, inactive ones included.
        // The two hierarchies must have the same layout, and complete must have at least as many
        // transforms as incomplete. Returns incomplete.
        Transform[] components = incomplete.GetComponentsInChildren<Transform>(true);
        Transform[] components2 = complete.GetComponentsInChildren<Transform>(true);
        for (int i = 0, length = components.Length; i < length; i++)
        {
            CopyComponentObj(components[i].gameObject, components2[i].gameObject);
        }
        return incomplete;
    }

    private static void CopyComponentObj(GameObject incomplete, GameObject complete)
    {
        UISprite compsprite = null;
        UILabel complabel2;
        // For each UISprite or UILabel found on complete, a new one is added to incomplete and its
        // display settings are copied over. AddComponent always adds a new component and does not
        // reuse an existing one.
        UILabel complabel = complete.GetComponent<UILabel>();
        UISprite sprite2 = complete.GetComponent<UISprite>();
        if (sprite2 != null)
        {
            compsprite = incomplete.gameObject.AddComponent<UISprite>();
            if (compsprite != null)
            {
                compsprite.atlas = sprite2.atlas;
                compsprite.type = sprite2.type;
                compsprite.flip = sprite2.flip;
                compsprite.spriteName = sprite2.spriteName;
                compsprite.centerType = sprite2.centerType;
                compsprite.pivot = sprite2.pivot;
                compsprite.depth = sprite2.depth;
                compsprite.color = sprite2.color;
                compsprite.width = sprite2.width;
                compsprite.height = sprite2.height;
            }
        }
        if (complabel != null)
        {
            complabel2 = incomplete.gameObject.AddComponent<UILabel>();
            if (complabel2 != null)
            {
                complabel2.trueTypeFont = complabel.trueTypeFont;
                complabel2.bitmapFont = complabel.bitmapFont;
                complabel2.fontSize = complabel.fontSize;
                complabel2.material = complabel.material;
                complabel2.text = complabel.text;
                complabel2.overflowMethod = complabel.overflowMethod;
                complabel2.alignment = complabel.alignment;
                complabel2.keepCrispWhenShrunk = complabel.keepCrispWhenShrunk;
                complabel2.applyGradient = complabel.applyGradient;
                complabel2.gradientTop = complabel.gradientTop;
                complabel2.gradientBottom = complabel.gradientBottom;
                complabel2.effectStyle = complabel.effectStyle;
                complabel2.effectColor = complabel.effectColor;
                complabel2.effectDistance = complabel.effectDistance;
                complabel2.spacingX = complabel.spacingX;
                complabel2.spacingY = complabel.spacingY;
                complabel2.maxLineCount = complabel.maxLineCount;
                complabel2.color = complabel.color;
                complabel2.pivot = complabel.pivot;
                complabel2.depth = complabel.depth;
                complabel2.width = complabel.width;
                complabel2.height = complabel.height;
            }
        }
    }

    /// <summary>
    /// 赋值Wrap数据
    /// </summary>
    /// <param name="wrap"></param>
    /// <param name="bol"></param>
    /// <param name="nums"></param>
    /// <param name="maxnum"></param>
    /// <param name="DealClick"></param>
    /// <param name="callback"></param>
    /// <param name="first"></param>
    public static void SetPUIWrapContent(PUIWrapContent wrap, bool bol, int nums, int maxnum, UIEventListener.VoidDelegate DealClick, PUIWrapContent.Callback callback, float first = 0)
    {
        // Resets the wrap to its origin and stores the callbacks and count in the static fields
        // that InitItemDataMain reads.
        wrap.transform.localPosition = Vector3.zero;
        InitItemData = callback;  //赋值item内容（回调）
        DealClickUIButton = DealClick;
        num = nums;
        // When EachPageNum is zero, each data entry is one row, and the caller's callback fills
        // rows directly.
        if (wrap.EachPageNum == 0) //说明就即有Item0又有Item1等等的情况
        {
            wrap.maxNum = num;
            wrap.updateItemCallback = callback;
        }
        else
        {
            EachTypeNum = wrap.EachPageNum;   
            EachTypeSpacing = wrap.EachPageSpacing; //获取间距值
            // Row count is the ceiling of num divided by EachTypeNum: num 7 with 3 per row gives 7
            // % 3 = 1, then (7 + 2) / 3 = 3. num 6 gives 2, and num 0 gives 0.
            if (num % EachTypeNum == 0)
                wrap.maxNum = num / EachTypeNum;
            else
                wrap.maxNum = (num + (EachTypeNum - num % EachTypeNum)) / EachTypeNum;
            // A count from 1 up to one full row always gives a single row.
            if (num <= EachTypeNum && num > 0)
                wrap.maxNum = 1;
            // Each row is then filled by InitItemDataMain, which spreads the row across
            // EachTypeNum items.
            wrap.updateItemCallback = InitItemDataMain;   //回调  从0开始  wrap.maxNum
        }
        wrap.first = first;
        wrap.clickCallback = DealClickUIButton;
        wrap.Reset(bol);
        // When maxnum is positive and all rows fit within it, the parent's UIScrollView is
        // disabled so the list cannot scroll. The wrap's parent must have a UIScrollView. A maxnum
        // of 0 or less leaves scrolling unchanged.
        if (maxnum > 0)
        {
            if (wrap.maxNum <= maxnum)
            {
                wrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
            }
            else
            {
                wrap.transform.parent.GetComponent<UIScrollView>().enabled = true;
            }
        }
    }

    //设置Item数据
    public static void InitItemDataMain(GameObject item, int index)
    {
        List<bool> isBuild = new List<bool>();
        // Each row must contain a child named "Item", which is the first slot; its siblings named
        // Item0, Item1 and so on are the other slots.
        GameObject itemObject = GetComponentByLocalPath<Transform>(item, "Item").gameObject;    //UI里面的所有Item  
        //隐藏Item,Item下面对应每个子元素的个数
        List<GameObject> itemList = new List<GameObject>();
        // isBuild tracks EachTypeNum - 1 extra slots: with 3 per row, a row holds Item plus Item0
        // and Item1.
        for (int i = 0; i < EachTypeNum - 1; i++)                               //一页内Item固定个数减去1
        {
            isBuild.Add(false);
        }
        Transform parentTran = itemObject.transform.parent;                 //Item的父节点
        // Extra slots that already exist are collected in child order.
        for (int i = 0; i < parentTran.childCount; i++)
        {
            GameObject tempGO = parentTran.GetChild(i).gameObject;         //Item的每个子物体
            for (int j = 0; j < EachTypeNum; j++)
            {
                if (tempGO.name == "Item" + j)
                {
                    isBuild[j] = true;
                    itemList.Add(tempGO);
                }
            }
        }
        for (int i = 0; i < isBuild.Count; i++)
        {
            if (isBuild[i] == false)
            {    
                // A missing slot is cloned from Item and placed (i + 1) × EachTypeSpacing to its
                // right. Every BoxCollider in the clone gets the stored click handler, which is
                // done only for clones made here.
                GameObject tempItem = UnityEngine.Object.Instantiate(itemObject) as GameObject; //复制Item
                tempItem.transform.parent = itemObject.transform.parent;
                tempItem.transform.localPosition = new Vector3(itemObject.transform.localPosition.x + (i + 1) * EachTypeSpacing, itemObject.transform.localPosition.y, itemObject.transform.localPosition.z);
                tempItem.transform.localScale = Vector3.one;
                tempItem.name = "Item" + i;
                isBuild[i] = true;
                itemList.Add(tempItem);
                BoxCollider[] bcs = tempItem.gameObject.GetComponentsInChildren<BoxCollider>();
                foreach (BoxCollider bc in bcs)
                {
                    UIEventListener listener = UIEventListener.Get(bc.gameObject);
                    listener.onClick = DealClickUIButton;
                }
            }
        }
        // Turns the row index into the data index of the row's first entry. Item gets that index
        // and itemList[i] gets index + i + 1. Example: 3 per row, num 7, row 2 gives index 6, Item
        // shows entry 6, and both extra slots (7 and 8) are hidden.
        index *= EachTypeNum;
        InitItemData(itemObject, index);

        // itemList holds found siblings in child order, followed by new clones, and data is
        // assigned in that order.
        for (int i = 0; i < itemList.Count; i++)
        {
            if (index + i + 1 >= num)
            {
                itemList[i].SetActive(false);
            }
            else
            {
                itemList[i].SetActive(true);
                InitItemData(itemList[i], index + i + 1);
            }
        }
    }

    //显示物品图片设置
    public static GameObject SetPic(GameObject objs, int id)
    {
        // Defaults: ph 20, no count, no star, item icon type.
        return SetPic(objs, id, 20, 0, 0, IconType.ItemIcon);
    }

    public static GameObject SetPic(GameObject objs, int id, int ph, int count, int star, IconType type)
    {
        bool isFinded = false;
        GameObject picture = null;
        Transform objTran = objs.transform;
        // A child named BtnIcon is passed to GetIconByKey; if there is none, null is passed.
        // Renaming the result to BtnIcon lets the next call find it.
        for (int i = 0; i < objTran.childCount; i++)
        {
            GameObject gameOBj = objTran.GetChild(i).gameObject;
            if (gameOBj.name == "BtnIcon")                  //下面包含一个名为 BtnIcon 的子节点
            {
                // The icon kind comes from the type parameter of this method.
                picture = Game.GetResourceManager().GetIconByKey(gameOBj, id, type, ph, IconSize.Fine);            //调用ResourceManager中的函数 GetIconByKey 根据ID找到对应的贴图
                isFinded = true;
            }
        }
        if (!isFinded)
        {       //设置未找到的贴图
            picture = Game.GetResourceManager().GetIconByKey(picture, id, type, ph, IconSize.Fine);
        }
        // The returned icon is put under objs at its origin with unit scale. It must have a
        // BoxCollider, and a UIIconManager when count or star is set.
        picture.transform.parent = objs.transform;
        picture.transform.localPosition = new Vector3(0, 0, 0);
        picture.transform.localScale = Vector3.one;
        picture.name = "BtnIcon";
        picture.GetComponent<BoxCollider>().enabled = true;    //设置碰撞器其作用  设置ID 对应的Icon数值，或者星级数
        // Count and star are applied only when positive, so 0 leaves the icon's existing values.
        if (count > 0)
        {
            picture.GetComponent<UIIconManager>().SetIconCount(count);
        }
        if (star > 0)
        {
            picture.GetComponent<UIIconManager>().SetStar(star);
        }
        return picture;
    }

    /// <summary>
    /// 把字符串按{}拆分成列表
    /// </summary>
    /// <returns></returns>
    public static List<string> TransJsonToList(string jsonString)
    {
        List<string> retList = new List<string>();
        // Local flag, 1 while inside braces; it is separate from the static field num.
        int num = 0;
        StringBuilder colorStrBuild = new StringBuilder();
        try
        {
            // Collects each brace-delimited segment with its braces and drops text outside them:
            // "x{a}y{b}" gives ["{a}", "{b}"]. Braces do not nest, because a '{' inside a segment
            // just keeps adding and the first '}' closes it. An unclosed trailing segment is not
            // added.
            for (int i = 0; i < jsonString.Length; i++)
            {
                if (jsonString[i] == '{')       //开始，读取完
                {
                    num = 1;
                    colorStrBuild.Append(jsonString[i]);
                }
                else if (jsonString[i] == '}')
                {
                    num = 0;
                    colorStrBuild.Append(jsonString[i]);
                    retList.Add(colorStrBuild.ToString());
                    colorStrBuild = null;
                    colorStrBuild = new StringBuilder();
                }
                else if (num == 1)
                {
                    colorStrBuild.Append(jsonString[i]);
                }
            }
        }
        catch (Exception e)
        {
            Debug.LogWarning(string.Format("Catch={0}", e.Message));
        }
        return retList;
    }
}
