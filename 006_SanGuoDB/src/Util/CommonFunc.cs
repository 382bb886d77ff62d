using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security;
using System.Text;
using UnityEngine;

/// <summary>
/// Small helpers shared by the config loader and the client: list splitting, XML attribute
/// reading, name checks, colour and time formatting.
/// </summary>
public class CommonFunc
{
    private static System.Random random = new System.Random();

    /// <summary>
    /// Splits str on sep and appends each item, converted to T, to values. Empty items are
    /// skipped, so an empty string adds nothing; an item that does not convert is logged and skipped.
    /// </summary>
    public static void StringSplitListValue<T>(string str, List<T> values, char sep = ',')
    {
        if (string.IsNullOrEmpty(str))
        {
            return;
        }
        string[] items = str.Split(sep);
        for (int i = 0; i < items.Length; i++)
        {
            string item = items[i].Trim();
            if (item.Length == 0)
            {
                continue;
            }
            try
            {
                values.Add(ConvertValue<T>(item));
            }
            catch (Exception)
            {
                Debug.LogError("StringSplitListValue: bad item \"" + item + "\" in \"" + str + "\"");
            }
        }
    }

    /// <summary>
    /// The attribute key of se converted to T, or defaultValue when it is missing or does not convert.
    /// </summary>
    public static T XmlGetValue<T>(SecurityElement se, string key, T defaultValue)
    {
        string value = se.Attribute(key);
        if (value == null)
        {
            return defaultValue;
        }
        try
        {
            return ConvertValue<T>(value);
        }
        catch (Exception)
        {
            return defaultValue;
        }
    }

    // Ints accept "0x" hex, as the table loader does.
    private static T ConvertValue<T>(string value)
    {
        if (typeof(T) == typeof(int) && value.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
        {
            return (T)(object)Convert.ToInt32(value, 16);
        }
        return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Converts an RGB colour to HSL, returned as (h, s, l) in r, g, b, each 0..1; alpha is kept.
    /// </summary>
    public static Color RGB2HSL(Color rgb)
    {
        float max = Math.Max(rgb.r, Math.Max(rgb.g, rgb.b));
        float min = Math.Min(rgb.r, Math.Min(rgb.g, rgb.b));
        float l = (max + min) / 2f;
        float h = 0f;
        float s = 0f;
        float d = max - min;
        if (d > 0f)
        {
            s = l > 0.5f ? d / (2f - max - min) : d / (max + min);
            if (max == rgb.r)
            {
                h = (rgb.g - rgb.b) / d + (rgb.g < rgb.b ? 6f : 0f);
            }
            else if (max == rgb.g)
            {
                h = (rgb.b - rgb.r) / d + 2f;
            }
            else
            {
                h = (rgb.r - rgb.g) / d + 4f;
            }
            h /= 6f;
        }
        return new Color(h, s, l, rgb.a);
    }

    /// <summary>
    /// count different numbers drawn from min..max (both included), in random order; fewer when
    /// the range is smaller than count.
    /// </summary>
    public static List<int> RandomList(int min, int max, int count)
    {
        List<int> pool = new List<int>();
        for (int i = min; i <= max; i++)
        {
            pool.Add(i);
        }
        List<int> result = new List<int>();
        while (result.Count < count && pool.Count > 0)
        {
            int index = random.Next(pool.Count);
            result.Add(pool[index]);
            pool.RemoveAt(index);
        }
        return result;
    }

    /// <summary>
    /// Puts t and everything under it on the given layer.
    /// </summary>
    public static void SetLayer(Transform t, int layer)
    {
        t.gameObject.layer = layer;
        for (int i = 0; i < t.childCount; i++)
        {
            SetLayer(t.GetChild(i), layer);
        }
    }

    /// <summary>
    /// Display length of a name: an ASCII character counts 1, any other (e.g. Chinese) counts 2.
    /// </summary>
    public static int GetMixStringLength(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return 0;
        }
        int len = 0;
        for (int i = 0; i < str.Length; i++)
        {
            len += str[i] < 128 ? 1 : 2;
        }
        return len;
    }

    /// <summary>
    /// Display length (as GetMixStringLength) of the first len characters of str.
    /// </summary>
    public static int GetSubString(string str, int len)
    {
        if (string.IsNullOrEmpty(str))
        {
            return 0;
        }
        return GetMixStringLength(str.Substring(0, Math.Min(len, str.Length)));
    }

    /// <summary>
    /// A typed name made ready to send: white space and control characters are removed.
    /// </summary>
    public static string DealNameString(string name)
    {
        if (name == null)
        {
            return string.Empty;
        }
        StringBuilder sb = new StringBuilder(name.Length);
        for (int i = 0; i < name.Length; i++)
        {
            if (!char.IsWhiteSpace(name[i]) && !char.IsControl(name[i]))
            {
                sb.Append(name[i]);
            }
        }
        return sb.ToString();
    }

    /// <summary>
    /// A name is valid when it is not empty and holds only letters, digits and the combining
    /// marks of scripts such as Thai or Vietnamese; no spaces or symbols.
    /// </summary>
    public static bool IsValidNameString(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return false;
        }
        for (int i = 0; i < name.Length; i++)
        {
            UnicodeCategory cat = char.GetUnicodeCategory(name[i]);
            if (!char.IsLetterOrDigit(name[i]) && cat != UnicodeCategory.NonSpacingMark && cat != UnicodeCategory.SpacingCombiningMark)
            {
                return false;
            }
        }
        return true;
    }
}
