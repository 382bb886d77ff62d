// Stand-in for the Unity engine's prefab files (the part of a prefab that its code looks up). Art is missing, so a
// prefab loads as a blank placeholder; where the code needs more than a blank gives, a VIEW gives it.
//
// A view is a plain text file next to where the prefab would be, named after it plus ".prefab.txt":
// Resources.Load("UI/PlayerBagWnd") reads Resources/UI/PlayerBagWnd.prefab.txt when it is there. Format:
//     # comment
//     PlayerBagWnd UIPanel                       the first line is the root (its name, then its components)
//       Grid UIGrid active=false                 a child, indented under its parent (any indent, kept consistent)
//         Item PUIWrapContent EachPageNum=4 target=Grid/Item/Label names=a,b
//           Label UILabel text="two words"
// After the name, a word without "=" adds that component (a type name: UILabel, MyScript, UnityEngine.BoxCollider);
// field=value sets a field (public or not) or property of the last component named before it; before any
// component, active=false sets the object inactive, and lacks=TweenPosition,TweenRotation names components its art
// has not, which the placeholder then does not supply (the code adds them itself where they are missing).
// Values: numbers, true/false, enum names, strings ("..." for spaces), and for an object or component field the
// path of an object of the view from the root (Grid/Item);
// arrays and lists take their items separated by commas, a plain record or struct its fields in order separated by ':'
// (UIAtlas spriteList=bg:1024:768,icon:78:78; Transform localPosition=0:5000:0). Everything not written stays the
// placeholder behaviour;
// the blank children given for a script's empty inspector references are named after the field ("doorplateUIs 17"
// for an array's element: GameObject.SupplyReferences), so a view may name them to give them children; a reference
// or list of references the view sets (a list empty with "field=") replaces the blank or blank elements, which go.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace UnityEngine
{
    internal static class View
    {
        // The prefab at path (under Resources, no extension): a placeholder, built out from its view if it has one.
        internal static GameObject Load(string root, string path)
        {
            GameObject go = GameObject.Placeholder(Path.GetFileName(path));
            string file = Path.Combine(root, path) + ".prefab.txt";
            if (File.Exists(file)) Build(go, File.ReadAllLines(file), file);
            return go;
        }

        static void Build(GameObject root, string[] lines, string file)
        {
            var stack = new List<(int indent, Transform t)>();
            var values = new List<(GameObject go, string[] words)>();
            foreach (string line in lines)
            {
                if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#")) continue;
                int indent = line.Length - line.TrimStart().Length;
                string[] words = Regex.Matches(line, "(?:[^\\s\"]|\"[^\"]*\")+").Cast<Match>().Select(m => m.Value).ToArray();
                while (stack.Count > 0 && stack[stack.Count - 1].indent >= indent) stack.RemoveAt(stack.Count - 1);
                GameObject go = root;
                if (stack.Count > 0 || values.Count > 0)
                {
                    if (stack.Count == 0) throw new FormatException(file + ": a second root: " + line);
                    go = stack[stack.Count - 1].t.FindPath(words[0].Trim('"'), true).gameObject;
                }
                stack.Add((indent, go.transform));
                values.Add((go, words));
            }
            foreach (var (go, words) in values)
            {
                Component c = null;
                foreach (string w in words.Skip(1))
                {
                    int eq = w.IndexOf('=');
                    if (eq < 0)
                    {
                        Type t = GameObject.FindType(w) ?? throw new FormatException(file + ": no component type " + w);
                        c = go.GetComponent(t);
                    }
                    else if (c == null && w.StartsWith("active=")) go.SetActive(bool.Parse(w.Substring(eq + 1)));
                    else if (c == null && w.StartsWith("lacks=")) go.lacks = w.Substring(eq + 1).Split(',').Select(GameObject.FindType).ToArray();
                    else Set(c ?? throw new FormatException(file + ": " + w + " before any component"), w.Substring(0, eq), w.Substring(eq + 1).Trim('"'), root, file);
                }
            }
        }

        static void Set(Component c, string name, string value, GameObject root, string file)
        {
            const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            for (Type t = c.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, all | BindingFlags.DeclaredOnly);
                if (f != null) { object now = Value(f.FieldType, value, root, file); Unsupply(f.GetValue(c), now, c, name); f.SetValue(c, now); return; }
                PropertyInfo p = t.GetProperty(name, all | BindingFlags.DeclaredOnly);
                if (p != null && p.CanWrite) { p.SetValue(c, Value(p.PropertyType, value, root, file)); return; }
            }
            throw new FormatException(file + ": " + c.GetType().Name + " has no field " + name);
        }

        // The view's reference or list of references is the art's: the blank children supplied for the empty field go
        // (but the one the view points at, or that holds it).
        static void Unsupply(object supplied, object now, Component c, string name)
        {
            Transform target = (now as GameObject)?.transform ?? (now as Component)?.transform;
            foreach (object o in supplied as IList ?? new[] { supplied })
            {
                GameObject go = o as GameObject ?? (o as Component)?.gameObject;
                if (go == null || go.transform.parent != c.transform || (go.name != name && !go.name.StartsWith(name + " "))) continue;
                Transform t = target;
                while (t != null && t != go.transform) t = t.parent;
                if (t == null) Object.DestroyImmediate(go);
            }
        }

        static object Value(Type type, string s, GameObject root, string file)
        {
            Type item = type.IsArray ? type.GetElementType() : type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) ? type.GetGenericArguments()[0] : null;
            if (item != null)
            {
                object[] items = s.Length == 0 ? new object[0] : s.Split(',').Select(v => Value(item, v, root, file)).ToArray();
                IList list = type.IsArray ? Array.CreateInstance(item, items.Length) : (IList)Activator.CreateInstance(type);
                for (int i = 0; i < items.Length; i++) if (type.IsArray) list[i] = items[i]; else list.Add(items[i]);
                return list;
            }
            if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                Transform t = root.transform.FindPath(s, false) ?? throw new FormatException(file + ": no object " + s + " in the view");
                return type == typeof(GameObject) ? (object)t.gameObject : t.gameObject.GetComponent(type);
            }
            if (type.IsEnum) return Enum.Parse(type, s);
            if (type.IsClass && type != typeof(string) || type.IsValueType && !type.IsPrimitive)
            {
                // A plain record (an atlas's UISpriteData) or struct (a Vector3): its public fields in order, separated by ':'.
                object o = Activator.CreateInstance(type);
                FieldInfo[] fields = type.GetFields();
                string[] parts = s.Split(':');
                for (int i = 0; i < parts.Length; i++) fields[i].SetValue(o, Value(fields[i].FieldType, parts[i], root, file));
                return o;
            }
            return Convert.ChangeType(s, type, CultureInfo.InvariantCulture);
        }
    }
}
