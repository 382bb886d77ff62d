// Stand-in for MiniJSON, the single-file JSON reader/writer the client calls as SanGuo.MiniJSON.
// Objects decode to Hashtable, arrays to ArrayList, numbers to double; a text that is not JSON decodes to null.
using System;
using System.Collections;
using System.Globalization;
using System.Text;

namespace SanGuo
{
    public class MiniJSON
    {
        public static object jsonDecode(string json)
        {
            if (json == null) return null;
            int index = 0;
            bool ok = true;
            object value = ParseValue(json, ref index, ref ok);
            SkipSpace(json, ref index);
            return ok && index == json.Length ? value : null;
        }

        /// <summary>Writes dictionaries, lists, strings, numbers, bools and null as JSON; null when a value cannot be written.</summary>
        public static string jsonEncode(object json)
        {
            StringBuilder builder = new StringBuilder();
            return WriteValue(json, builder) ? builder.ToString() : null;
        }

        static void SkipSpace(string s, ref int i)
        {
            while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
        }

        static object ParseValue(string s, ref int i, ref bool ok)
        {
            SkipSpace(s, ref i);
            if (i >= s.Length) { ok = false; return null; }
            char c = s[i];
            if (c == '{') return ParseObject(s, ref i, ref ok);
            if (c == '[') return ParseArray(s, ref i, ref ok);
            if (c == '"') return ParseString(s, ref i, ref ok);
            if (c == '-' || char.IsDigit(c)) return ParseNumber(s, ref i, ref ok);
            if (string.CompareOrdinal(s, i, "true", 0, 4) == 0) { i += 4; return true; }
            if (string.CompareOrdinal(s, i, "false", 0, 5) == 0) { i += 5; return false; }
            if (string.CompareOrdinal(s, i, "null", 0, 4) == 0) { i += 4; return null; }
            ok = false;
            return null;
        }

        static Hashtable ParseObject(string s, ref int i, ref bool ok)
        {
            Hashtable table = new Hashtable();
            i++;
            SkipSpace(s, ref i);
            if (i < s.Length && s[i] == '}') { i++; return table; }
            while (ok)
            {
                SkipSpace(s, ref i);
                if (i >= s.Length || s[i] != '"') { ok = false; break; }
                string key = ParseString(s, ref i, ref ok);
                SkipSpace(s, ref i);
                if (!ok || i >= s.Length || s[i] != ':') { ok = false; break; }
                i++;
                table[key] = ParseValue(s, ref i, ref ok);
                SkipSpace(s, ref i);
                if (i < s.Length && s[i] == ',') { i++; continue; }
                if (i < s.Length && s[i] == '}') { i++; return table; }
                ok = false;
            }
            return null;
        }

        static ArrayList ParseArray(string s, ref int i, ref bool ok)
        {
            ArrayList list = new ArrayList();
            i++;
            SkipSpace(s, ref i);
            if (i < s.Length && s[i] == ']') { i++; return list; }
            while (ok)
            {
                list.Add(ParseValue(s, ref i, ref ok));
                SkipSpace(s, ref i);
                if (i < s.Length && s[i] == ',') { i++; continue; }
                if (i < s.Length && s[i] == ']') { i++; return list; }
                ok = false;
            }
            return null;
        }

        static string ParseString(string s, ref int i, ref bool ok)
        {
            StringBuilder builder = new StringBuilder();
            i++;
            while (i < s.Length)
            {
                char c = s[i++];
                if (c == '"') return builder.ToString();
                if (c != '\\') { builder.Append(c); continue; }
                if (i >= s.Length) break;
                char e = s[i++];
                switch (e)
                {
                    case 'b': builder.Append('\b'); break;
                    case 'f': builder.Append('\f'); break;
                    case 'n': builder.Append('\n'); break;
                    case 'r': builder.Append('\r'); break;
                    case 't': builder.Append('\t'); break;
                    case 'u':
                        int code;
                        if (i + 4 > s.Length || !int.TryParse(s.Substring(i, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out code)) { ok = false; return null; }
                        builder.Append((char)code);
                        i += 4;
                        break;
                    default: builder.Append(e); break;
                }
            }
            ok = false;
            return null;
        }

        static object ParseNumber(string s, ref int i, ref bool ok)
        {
            int start = i;
            while (i < s.Length && "+-0123456789.eE".IndexOf(s[i]) >= 0) i++;
            double number;
            if (double.TryParse(s.Substring(start, i - start), NumberStyles.Float, CultureInfo.InvariantCulture, out number)) return number;
            ok = false;
            return null;
        }

        static bool WriteValue(object value, StringBuilder b)
        {
            if (value == null) { b.Append("null"); return true; }
            if (value is string || value is char) { WriteString(value.ToString(), b); return true; }
            if (value is bool) { b.Append((bool)value ? "true" : "false"); return true; }
            if (value is IDictionary)
            {
                IDictionary dict = (IDictionary)value;
                b.Append('{');
                bool first = true;
                foreach (DictionaryEntry entry in dict)
                {
                    if (!first) b.Append(',');
                    first = false;
                    WriteString(entry.Key.ToString(), b);
                    b.Append(':');
                    if (!WriteValue(entry.Value, b)) return false;
                }
                b.Append('}');
                return true;
            }
            if (value is IEnumerable)
            {
                b.Append('[');
                bool first = true;
                foreach (object item in (IEnumerable)value)
                {
                    if (!first) b.Append(',');
                    first = false;
                    if (!WriteValue(item, b)) return false;
                }
                b.Append(']');
                return true;
            }
            if (value is IConvertible && !(value is DateTime))
            {
                b.Append(Convert.ToDouble(value, CultureInfo.InvariantCulture).ToString("R", CultureInfo.InvariantCulture));
                return true;
            }
            return false;
        }

        static void WriteString(string s, StringBuilder b)
        {
            b.Append('"');
            foreach (char c in s)
            {
                switch (c)
                {
                    case '"': b.Append("\\\""); break;
                    case '\\': b.Append("\\\\"); break;
                    case '\b': b.Append("\\b"); break;
                    case '\f': b.Append("\\f"); break;
                    case '\n': b.Append("\\n"); break;
                    case '\r': b.Append("\\r"); break;
                    case '\t': b.Append("\\t"); break;
                    default:
                        if (c < ' ') b.Append("\\u").Append(((int)c).ToString("x4"));
                        else b.Append(c);
                        break;
                }
            }
            b.Append('"');
        }
    }
}
