/*
 * HtmlNode holds one piece of parsed markup. It keeps the text shown, the source markup, the plain
 * text used for measuring, the link target and parameter, and the layout values HtmlContent
 * writes. HtmlCommonFunc is a set of static helpers used by that parsing. They estimate text width
 * per character, cut strings at a width, and locate, strip or swap NGUI-style color codes with
 * regular expressions. They also create break nodes, find where a split text part lies in markup,
 * and build hashtables.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HtmlNode
{
    /// <summary>
    /// HREF is a link, BR a line break, TEXT plain text and COLOR a color code kept as its own
    /// node.
    /// </summary>
    public enum NodeType
    {
        HREF = 0,
        BR,
        TEXT,
        COLOR,

    };

    /// <summary>
    /// Text handed to the label for this node; for a COLOR node it is the color code itself.
    /// </summary>
    public string ShowText = string.Empty;
    /// <summary>
    /// The source form of the node: the full markup for a link, otherwise the same as the shown
    /// text.
    /// </summary>
    public string HtmlText = string.Empty;
    /// <summary>
    /// Plain text used for measuring and splitting; it is empty for color and break nodes.
    /// </summary>
    public string SingleText = string.Empty;
    /// <summary>
    /// Link target and parameter taken from href and pram; both are empty for other nodes.
    /// </summary>
    public string HtmlFun = string.Empty;
    public string HtmlPram = string.Empty;

    public bool IsHtml;
    /// <summary>
    /// Width uses the units of GetTextTotalWidth, PosX is the left edge within the row, and
    /// RowCount is the row index starting at 0.
    /// </summary>
    public int Width;
    public NodeType Type;
    public float PosX;
    public int RowCount;
}

public class HtmlCommonFunc
{
    /// <summary>
    /// Records the position and kind of one color marker; TOTAL is only the unset default.
    /// </summary>
    public class HtmlColorStruct
    {
        public int Index;
        public ColorType Type = ColorType.TOTAL;
    }

    public enum ColorType
    {
        START = 0,
        END,
        TOTAL,

    }

    /// <summary>
    /// Estimates width without reading the font. A character in U+4E00 to U+9FFF counts as scale,
    /// and any other counts as half scale, each truncated to int. At scale 20, "你a" gives 20 + 10 =
    /// 30; at scale 15 each narrow character gives 7.
    /// </summary>
    public static int GetTextTotalWidth(float nowScaleX, string text, UIFont font)
    {
        if (string.IsNullOrEmpty(text))
        {
            return 0;
        }

        int widthTotal = 0;
        for (int i = 0; i < text.Length; i++)
        {
            // Surrogate halves skip the range test and each count as half, so a surrogate pair
            // counts as one full scale.
            if (!char.IsSurrogate(text[i]) && IsChineseLetter(text, i))
            {
                widthTotal += (int)(1 * nowScaleX);
            }
            else
            {
                widthTotal += (int)(0.5f * nowScaleX);
            }
        }

        return widthTotal;
    }

    /// <summary>
    /// Returns half of nowScaleY, truncated, for any non-empty text regardless of its length.
    /// </summary>
    public static int GetTextRowHeight(float nowScaleY, string text, UIFont font)
    {
        if (string.IsNullOrEmpty(text))
        {
            return 0;
        }

        return (int)(0.5f * nowScaleY);
    }

    /// <summary>
    /// Each character counts as GetTextTotalWidth measures it. At scale 20 and width 25, "abc" keeps
    /// two characters: index is 2, text keeps them and the rest is returned. If all fit, index is
    /// the length and the result is empty.
    /// </summary>
    public static string SplitStringByWidth(ref string text, int width, UIFont font, float scale, out int index)
    {
        string old = text;
        text = string.Empty;

        string returnStr = string.Empty;
        int widthTotal = 0;
        index = old.Length;
        for (int i = 0; i < old.Length; i++)
        {
            // Measuring one character at a time keeps the split on a character boundary.
            int charWidth = GetTextTotalWidth(scale, old.Substring(i, 1), font);

            if (widthTotal <= width && widthTotal + charWidth > width)
            {
                index = i;
                returnStr = old.Substring(i);
                break;
            }
            widthTotal += charWidth;
            text += old[i];
        }
        return returnStr;
    }

    public static bool IsChineseLetter(string input, int index)
    {
        if (string.IsNullOrEmpty(input))
        {
            return false;
        }

        char.IsPunctuation(input, index);
        // The range U+4E00 to U+9FFF is the CJK Unified Ideographs block.
        int code_point_begin = System.Convert.ToInt32("4e00", 16);
        int code_point_end = System.Convert.ToInt32("9fff", 16);

        // ConvertToUtf32 throws on a surrogate that does not start a valid pair, which is why
        // GetTextTotalWidth tests for surrogates first.
        int code = Char.ConvertToUtf32(input, index);
        if (code >= code_point_begin && code <= code_point_end)
        {
            return true;
        }
        return false;
    }

    public static HtmlNode GetBrHtmlNode()
    {
        // A new node is made on each call, so break nodes are never shared between lists.
        HtmlNode node = new HtmlNode();
        node.Type = HtmlNode.NodeType.BR;
        return node;
    }

    /// <summary>
    /// Strips color codes but keeps their text, repeating while any pair matches.
    /// "[ff0000]a[00ff00]b[-]c[-]" becomes "a[00ff00]bc[-]" after the first pass and "abc" after
    /// the second.
    /// </summary>
    public static string GetNohtmlContent(string htmlContent)
    {
        string text = htmlContent;
        while (true)
        {
            if (!ReplaceColorCode(ref text))
            {
                break;
            }
        }
        return text;
    }

    /// <summary>
    /// Compiles the pattern on each call and returns the matches themselves, not a count.
    /// </summary>
    public static System.Text.RegularExpressions.MatchCollection CalculateColorCodeCount(string text, string regex)
    {
        System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(regex);
        System.Text.RegularExpressions.MatchCollection matches = r.Matches(text);
        return matches;
    }

    public static bool ReplaceColorCode(ref string content)
    {
        // The lazy .*? lets one match run from an opening code to the nearest following [-] on the same line.
        System.Text.RegularExpressions.MatchCollection matches = CalculateColorCodeCount(content, "[[][0-9a-fA-F]{6}[]].*?[[]-[]]");
        for (int i = 0; i < matches.Count; i++)
        {
            System.Text.RegularExpressions.Match match = matches[i];
			// Drops the eight-character opening code and the three-character [-], keeping the text
			// between them.
			string str = match.Value.Substring(8, match.Value.Length - 11);
            // Replace changes every identical occurrence of the match, not only this one.
            content = content.Replace(match.Value, str);
        }

        return matches.Count != 0;
    }

    /// <summary>
    /// Swaps the innermost color pair for numbered tokens and records both original codes under the
    /// token text. The number is the map size before adding, written as ten digits, so the first
    /// pair uses 0000000000 and the second 0000000002. "x[ff0000]red[-]" becomes
    /// "x[HTML_$$$$$$$$$$0000000000_Start]red[HTML_$$$$$$$$$$0000000000_Ender]". Returns false when
    /// no pair is left.
    /// </summary>
    public static bool ReplaceColorCode(ref string content, ref Dictionary<string, ReplaceStruct> replaces)
    {
        string str = _GetColorText(content);

        if (!string.IsNullOrEmpty(str))
        {
            string key = "HTML_$$$$$$$$$$" + replaces.Count.ToString("D10");
            ReplaceStruct replaceStart = new ReplaceStruct();
            replaceStart.oldValue = str.Substring(0, 8);
            replaceStart.newValue = "[" + key + "_Start]";
            replaces.Add(replaceStart.newValue, replaceStart);
            ReplaceStruct replaceEnd = new ReplaceStruct();
            replaceEnd.oldValue = str.Substring(str.Length - 3, 3);
            replaceEnd.newValue = "[" + key + "_Ender]";
            replaces.Add(replaceEnd.newValue, replaceEnd);
            content = content.Replace(str, replaceStart.newValue + str.Substring(8, str.Length - 11) + replaceEnd.newValue);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Sorts all openings and [-] markers by position and takes the first opening directly followed
    /// by an end, which is an innermost pair. In "[ff0000]a[00ff00]b[-]c[-]" the markers at 0, 9,
    /// 18 and 22 give the pair at 9 and 18, so the result is "[00ff00]b[-]". Tokens from earlier
    /// passes no longer match, so the outer pair becomes adjacent on the next pass. Returns empty
    /// when no such pair exists.
    /// </summary>
    private static string _GetColorText(string content)
    {
        List<HtmlColorStruct> colorStruts = new List<HtmlColorStruct>();
        System.Text.RegularExpressions.MatchCollection matchesStart = CalculateColorCodeCount(content, "[[][0-9a-fA-F]{6}[]]");
        for (int i = 0; i < matchesStart.Count; i++)
        {
            HtmlColorStruct cs = new HtmlColorStruct();
            cs.Index = matchesStart[i].Index;
            cs.Type = ColorType.START;
            colorStruts.Add(cs);
        }

        System.Text.RegularExpressions.MatchCollection matchesEnd = CalculateColorCodeCount(content, "[[]-[]]");
        for (int i = 0; i < matchesEnd.Count; i++)
        {
            HtmlColorStruct cs = new HtmlColorStruct();
            cs.Index = matchesEnd[i].Index;
            cs.Type = ColorType.END;
            colorStruts.Add(cs);
        }

        if (colorStruts.Count < 2)
        {
            return string.Empty;
        }

        colorStruts.Sort((HtmlColorStruct value0, HtmlColorStruct value1)=> 
        {
            if (value0.Index < value1.Index)
            {
                return -1;
            }
            else if (value0.Index > value1.Index)
            {
                return 1;
            }
            return 0;
        });

        int start = 0;
        int end = 0;
        int index = 0;
        while (true)
        {
            if (colorStruts.Count < index + 2)
            {
                return string.Empty;
            }
            if (colorStruts[index].Type == ColorType.START && colorStruts[index + 1].Type == ColorType.END)
            {
                start = colorStruts[index].Index;
                end = colorStruts[index + 1].Index;
                break;
            }
            index++;
        }
        // Adding 3 to end takes in the whole [-].
        return content.Substring(start, (end + 3) - start);
    }

    /// <summary>
    /// proPart is used as a regex pattern over splitStr. One match gives its index. With several
    /// matches, the first at or after startIndex wins. If there is none, or none that late, the
    /// result is splitStr's length.
    /// </summary>
    public static int GetSplitIndex(string proPart, string splitStr, int startIndex)
    {
        System.Text.RegularExpressions.MatchCollection matchesEnd = CalculateColorCodeCount(splitStr, proPart);
        if (matchesEnd.Count == 1)
        {
            return matchesEnd[0].Index;
        }
        else
        {
            for (int i = 0; i < matchesEnd.Count; i++)
            {
                if (matchesEnd[i].Index >= startIndex)
                {
                    return matchesEnd[i].Index;
                }
            }
        }

        return splitStr.Length;
    }

    /// <summary>
    /// Builds a Hashtable from alternating keys and values, so Hash("a", 1, "b", 2) maps a to 1 and
    /// b to 2. An odd count logs an error and returns null, and a repeated key makes Hashtable.Add
    /// throw.
    /// </summary>
    public static Hashtable Hash(params object[] args)
    {
        Hashtable hashTable = new Hashtable(args.Length / 2);
        if (args.Length % 2 != 0)
        {
            Debug.LogError("HTML Error: Hash requires an even number of arguments!");
            return null;
        }
        else
        {
            for (int i = 0; i < args.Length - 1; i += 2)
            {
                hashTable.Add(args[i], args[i + 1]);
            }
            return hashTable;
        }
    }

}
