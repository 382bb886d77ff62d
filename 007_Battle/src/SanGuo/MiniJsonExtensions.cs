/*
 * Extension methods that wrap MiniJSON encoding for hashtables and string dictionaries, and its
 * decoding for JSON strings.
 */
using System.Collections.Generic;

using System.Collections;

namespace SanGuo
{
    public static class MiniJsonExtensions
    {
        public static string toJson(this Hashtable obj)
        {
            return MiniJSON.jsonEncode(obj);
        }
        
        public static string toJson(this Dictionary<string, string> obj)
        {
            return MiniJSON.jsonEncode(obj);
        }
        
        public static ArrayList arrayListFromJson(this string json)
        {
            // The as cast returns null whenever the decoded value is not an ArrayList.
            return MiniJSON.jsonDecode(json) as ArrayList;
        }
        
        public static Hashtable hashtableFromJson(this string json)
        {
            return MiniJSON.jsonDecode(json) as Hashtable;
        }
    }
}
