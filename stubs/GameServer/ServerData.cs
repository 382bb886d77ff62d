// Stand-in for the game's servers: the server's side of a made-up account, read from a data file
// (ServerData.txt beside the program by default; its top says the line kinds). The stand-in fills each
// message of a class from that class's lines (a line with a request field's value only for a request carrying it),
// writes the battle buffers the file gives (in the native battle stand-in's framing, stubs/SanGuoBattle) and sends
// the pushes the file names before or after a reply.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.Json;
using SanGuo.Battle;

namespace GameServer
{
    public class ServerData
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        // Per class its lines: the request field's "name=value" the line is for ("" for every request), and its JSON.
        readonly Dictionary<string, List<KeyValuePair<string, JsonElement>>> lines = new Dictionary<string, List<KeyValuePair<string, JsonElement>>>();
        readonly Dictionary<string, List<KeyValuePair<int, string>>> pushes = new Dictionary<string, List<KeyValuePair<int, string>>>();
        readonly Dictionary<string, List<KeyValuePair<int, string>>> pushesBefore = new Dictionary<string, List<KeyValuePair<int, string>>>();
        readonly Dictionary<KeyValuePair<string, int>, JsonElement> pushFields = new Dictionary<KeyValuePair<string, int>, JsonElement>();
        readonly Dictionary<string, List<KeyValuePair<string, JsonElement>>> battles = new Dictionary<string, List<KeyValuePair<string, JsonElement>>>();

        // The message class of each entry kind of a battle buffer (kind 5, wait for a skill, has no payload).
        static readonly Dictionary<int, System.Type> battleKinds = new Dictionary<int, System.Type>
        {
            [1] = typeof(GroundInfo), [2] = typeof(Form), [3] = typeof(Form), [4] = typeof(SanGuo.Battle.Action),
            [6] = typeof(FightEnd), [7] = typeof(FightEnd), [8] = typeof(Stats),
        };

        public ServerData(string path)
        {
            int number = 0;
            foreach (string raw in File.ReadAllLines(path, Encoding.UTF8))
            {
                number++;
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                    continue;
                string[] words = line.Split((char[])null, 2, StringSplitOptions.RemoveEmptyEntries);
                string rest = words.Length > 1 ? words[1].Trim() : "";
                try
                {
                    if (words[0] == "push" || words[0] == "before")
                    {
                        string[] p = rest.Split((char[])null, 4, StringSplitOptions.RemoveEmptyEntries);
                        int id = p[1].StartsWith("0x") ? int.Parse(p[1].Substring(2), NumberStyles.HexNumber) : int.Parse(p[1]);
                        Add(words[0] == "push" ? pushes : pushesBefore, p[0], new KeyValuePair<int, string>(id, p[2]));
                        if (p.Length > 3)
                            pushFields[new KeyValuePair<string, int>(p[0], id)] = JsonDocument.Parse(p[3]).RootElement.Clone();
                    }
                    else if (words[0] == "battle")
                    {
                        string[] p = rest.Split((char[])null, 2, StringSplitOptions.RemoveEmptyEntries);
                        JsonElement fight = JsonDocument.Parse(p[1]).RootElement.Clone();
                        foreach (string target in p[0].Split(','))
                            Add(battles, target.Split('.')[0], new KeyValuePair<string, JsonElement>(target.Split('.')[1], fight));
                    }
                    else
                    {
                        string when = rest.StartsWith("{") ? "" : rest.Split((char[])null, 2)[0];
                        Add(lines, words[0], new KeyValuePair<string, JsonElement>(when, JsonDocument.Parse(rest.Substring(when.Length)).RootElement.Clone()));
                    }
                }
                catch (Exception e)
                {
                    throw new FormatException(path + ":" + number + ": " + e.Message, e);
                }
            }
        }

        static void Add<T>(Dictionary<string, List<T>> dic, string key, T value)
        {
            List<T> list;
            if (!dic.TryGetValue(key, out list))
                dic[key] = list = new List<T>();
            list.Add(value);
        }

        /// <summary>The pushes (message id, class name) the file sends before or after a reply of this class, in file order.</summary>
        public List<KeyValuePair<int, string>> Pushes(string replyClass, bool before)
        {
            List<KeyValuePair<int, string>> list;
            return (before ? pushesBefore : pushes).TryGetValue(replyClass, out list) ? list : new List<KeyValuePair<int, string>>();
        }

        /// <summary>Sets, on a push sent with a reply (already filled from the lines of its class), the fields its push line gives; a list it names holds only its items.</summary>
        public void FillPush(object msg, string reply, int id)
        {
            JsonElement json;
            if (pushFields.TryGetValue(new KeyValuePair<string, int>(reply, id), out json))
                Fill(msg, json, true);
        }

        /// <summary>Whether a line of the class for this request (null: none) sets the field (a reply's own value then stands over the request's).</summary>
        public bool Sets(string className, string field, object req)
        {
            List<KeyValuePair<string, JsonElement>> list;
            return lines.TryGetValue(className, out list) && list.Exists(l => For(l.Key, req) && l.Value.TryGetProperty(field, out _));
        }

        /// <summary>Whether a line's "name=value" is for the request: every line without one is, one with it when the request's field has that value.</summary>
        static bool For(string when, object req)
        {
            if (when.Length == 0)
                return true;
            string[] p = when.Split('=');
            PropertyInfo prop = req == null ? null : req.GetType().GetProperty(p[0], All);
            return prop != null && Convert.ToString(prop.GetValue(req), CultureInfo.InvariantCulture) == p[1];
        }

        /// <summary>Fills a message from the lines of its class for the request (null: none), in file order: each sets the fields it names, a list gets the items of every line; then its battle buffers.</summary>
        public void Fill(object msg, object req = null)
        {
            List<KeyValuePair<string, JsonElement>> list;
            if (lines.TryGetValue(msg.GetType().Name, out list))
                foreach (KeyValuePair<string, JsonElement> l in list)
                    if (For(l.Key, req))
                        Fill(msg, l.Value);
            List<KeyValuePair<string, JsonElement>> buffers;
            if (battles.TryGetValue(msg.GetType().Name, out buffers))
                foreach (KeyValuePair<string, JsonElement> b in buffers)
                {
                    PropertyInfo prop = msg.GetType().GetProperty(b.Key, All);
                    if (prop != null)
                        prop.SetValue(msg, BattleBuffer(b.Value));
                    else
                        msg.GetType().GetField(b.Key, All).SetValue(msg, BattleBuffer(b.Value));
                }
        }

        /// <summary>The stand-in's clock, the one the keep-alive gives the client (Unix seconds): an NGAckKeepAlive line's nowTime, else this machine's.</summary>
        public long Now()
        {
            SanGuo.Protocol.NGAckKeepAlive keepAlive = new SanGuo.Protocol.NGAckKeepAlive();
            Fill(keepAlive);
            return keepAlive.nowTime != 0 ? keepAlive.nowTime : DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        /// <summary>"SGBT", u32 version, then per entry u8 kind, u32 length and the message written with BattleSerializer.</summary>
        byte[] BattleBuffer(JsonElement json)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            w.Write(Encoding.ASCII.GetBytes("SGBT"));
            w.Write(json.GetProperty("version").GetUInt32());
            foreach (JsonElement entry in json.GetProperty("entries").EnumerateArray())
            {
                int kind = entry[0].GetInt32();
                MemoryStream body = new MemoryStream();
                if (kind != 5)
                    new BattleSerializer().Serialize(body, Value(entry[1], battleKinds[kind]));
                w.Write((byte)kind);
                w.Write((uint)body.Length);
                body.WriteTo(ms);
            }
            return ms.ToArray();
        }

        void Fill(object target, JsonElement json, bool ownLists = false)
        {
            System.Type type = target.GetType();
            foreach (JsonProperty p in json.EnumerateObject())
            {
                PropertyInfo prop = type.GetProperty(p.Name, All);
                FieldInfo field = prop == null ? type.GetField(p.Name, All) : null;
                if (prop == null && field == null)
                    throw new FormatException(type.Name + " has no field " + p.Name);
                System.Type ft = prop != null ? prop.PropertyType : field.FieldType;
                object now = prop != null ? prop.GetValue(target) : field.GetValue(target);
                if (now is IList && !(now is Array))
                {
                    if (ownLists)
                        ((IList)now).Clear();
                    foreach (JsonElement item in p.Value.EnumerateArray())
                        ((IList)now).Add(Value(item, ft.GetGenericArguments()[0]));
                }
                else if (prop != null)
                    prop.SetValue(target, Value(p.Value, ft));
                else
                    field.SetValue(target, Value(p.Value, ft));
            }
        }

        /// <summary>A JSON value as the given type: an object fills a new, empty message of that type; a string gives a byte array its UTF-8 bytes, "now-<seconds>" a number that long before the clock.</summary>
        object Value(JsonElement json, System.Type type)
        {
            if (type == typeof(byte[]) && json.ValueKind == JsonValueKind.String)
                return Encoding.UTF8.GetBytes(json.GetString());
            if (type != typeof(string) && json.ValueKind == JsonValueKind.String && json.GetString().StartsWith("now-"))
                return Convert.ChangeType(Now() - long.Parse(json.GetString().Substring(4)), type);
            if (json.ValueKind == JsonValueKind.Object)
            {
                // A battle message's absent parts stay absent (BattleSerializer writes only what is set).
                object msg = type.Assembly == typeof(GroundInfo).Assembly ? Activator.CreateInstance(type) : Empty(type);
                Fill(msg, json);
                return msg;
            }
            if (json.ValueKind == JsonValueKind.Array && typeof(IList).IsAssignableFrom(type) && !type.IsArray)
            {
                IList list = (IList)Activator.CreateInstance(type);
                foreach (JsonElement item in json.EnumerateArray())
                    list.Add(Value(item, type.GetGenericArguments()[0]));
                return list;
            }
            return json.Deserialize(type);
        }

        /// <summary>
        /// A message with every field at its default, and every string, byte array, list and nested
        /// record present but empty: the serializer writes nothing for a null one while the client's
        /// reader always reads it.
        /// </summary>
        public static object Empty(System.Type type)
        {
            object msg = Activator.CreateInstance(type);
            foreach (FieldInfo f in type.GetFields(All))
            {
                System.Type ft = f.FieldType;
                if (f.GetValue(msg) != null)
                    continue;
                if (ft == typeof(string))
                    f.SetValue(msg, string.Empty);
                else if (ft == typeof(byte[]))
                    f.SetValue(msg, new byte[0]);
                else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>))
                    f.SetValue(msg, Activator.CreateInstance(ft));
                else if (ft.IsClass && ft.Assembly == type.Assembly)
                    f.SetValue(msg, Empty(ft));
            }
            return msg;
        }
    }
}
