// Stand-in for NGUI: NGUITools, NGUIText, RealTime and Localization (helpers the windows call).
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class NGUITools
{
	static System.Random mRandom = new System.Random();

	public static GameObject AddChild(GameObject parent)
	{
		GameObject go = new GameObject();
		Attach(parent, go);
		return go;
	}

	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = (GameObject)Object.Instantiate(prefab);
		Attach(parent, go);
		return go;
	}

	static void Attach(GameObject parent, GameObject go)
	{
		if (parent == null) return;
		Transform t = go.transform;
		t.parent = parent.transform;
		t.localPosition = Vector3.zero;
		t.localRotation = Quaternion.identity;
		t.localScale = Vector3.one;
		go.layer = parent.layer;
	}

	/// <summary>Takes the object out of its parent at once, then destroys it.</summary>
	public static void Destroy(Object obj)
	{
		if (obj == null) return;
		GameObject go = obj as GameObject;
		if (go != null) go.transform.parent = null;
		Object.Destroy(obj);
	}

	public static void DestroyImmediate(Object obj)
	{
		if (obj != null) Object.DestroyImmediate(obj);
	}

	public static T FindInParents<T>(GameObject go) where T : Component
	{
		return go == null ? null : FindInParents<T>(go.transform);
	}

	public static T FindInParents<T>(Transform trans) where T : Component
	{
		for (Transform t = trans; t != null; t = t.parent)
		{
			T comp = t.GetComponent<T>();
			if (comp != null) return comp;
		}
		return null;
	}

	public static bool GetActive(GameObject go) { return go != null && go.activeInHierarchy; }

	public static bool GetActive(Behaviour mb) { return mb != null && mb.enabled && mb.gameObject.activeInHierarchy; }

	public static void SetActive(GameObject go, bool state)
	{
		if (go != null) go.SetActive(state);
	}

	public static void SetActiveSelf(GameObject go, bool state)
	{
		if (go != null && go.activeSelf != state) go.SetActive(state);
	}

	public static void SetLayer(GameObject go, int layer)
	{
		go.layer = layer;
		Transform t = go.transform;
		for (int i = 0; i < t.childCount; ++i) SetLayer(t.GetChild(i).gameObject, layer);
	}

	/// <summary>Adds the amount to the depth of every widget and panel under the object; returns 1 for widgets, 2 for panels, 0 for none.</summary>
	public static int AdjustDepth(GameObject go, int adjustment)
	{
		if (go == null) return 0;
		UIPanel panel = go.GetComponent<UIPanel>();
		if (panel != null)
		{
			foreach (UIPanel p in go.GetComponentsInChildren<UIPanel>(true)) p.depth += adjustment;
			return 2;
		}
		UIWidget[] widgets = go.GetComponentsInChildren<UIWidget>(true);
		foreach (UIWidget w in widgets) w.depth += adjustment;
		return widgets.Length > 0 ? 1 : 0;
	}

	/// <summary>Tells the widgets under the object that their parent changed: they look up their panel again.</summary>
	public static void MarkParentAsChanged(GameObject go)
	{
		foreach (UIRect r in go.GetComponentsInChildren<UIRect>(true)) r.ParentHasChanged();
	}

	/// <summary>Both ends inclusive.</summary>
	public static int RandomRange(int min, int max)
	{
		if (min == max) return min;
		return mRandom.Next(min, max + 1);
	}

	/// <summary>Calls the named method, with or without the argument, on every script of the object (and of its children when asked), like the engine's messages.</summary>
	internal static void SendMessage(GameObject go, string func, object arg, bool children)
	{
		foreach (MonoBehaviour mb in children ? go.GetComponentsInChildren<MonoBehaviour>(true) : go.GetComponents<MonoBehaviour>())
		{
			if (mb == null) continue;
			for (System.Type type = mb.GetType(); type != null && type != typeof(MonoBehaviour); type = type.BaseType)
			{
				MethodInfo mi = null;
				foreach (MethodInfo m in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != func) continue;
					int n = m.GetParameters().Length;
					if (n == 0 || (n == 1 && (arg == null || m.GetParameters()[0].ParameterType.IsInstanceOfType(arg)))) { mi = m; break; }
				}
				if (mi == null) continue;
				mi.Invoke(mb, mi.GetParameters().Length == 0 ? null : new object[] { arg });
				break;
			}
		}
	}
}

public static class NGUIText
{
	public enum Alignment { Automatic, Left, Center, Right, Justified }

	/// <summary>Makes "[" show as itself instead of opening a colour or style code.</summary>
	public static string EscapeSymbols(string text)
	{
		return text == null ? null : text.Replace("[", "[[]");
	}

	/// <summary>Reads six hex digits (RRGGBB) at the offset.</summary>
	public static Color ParseColor24(string text, int offset)
	{
		int r = (HexToDecimal(text[offset]) << 4) | HexToDecimal(text[offset + 1]);
		int g = (HexToDecimal(text[offset + 2]) << 4) | HexToDecimal(text[offset + 3]);
		int b = (HexToDecimal(text[offset + 4]) << 4) | HexToDecimal(text[offset + 5]);
		float f = 1f / 255f;
		return new Color(f * r, f * g, f * b);
	}

	static int HexToDecimal(char ch)
	{
		if (ch >= '0' && ch <= '9') return ch - '0';
		if (ch >= 'a' && ch <= 'f') return ch - 'a' + 10;
		if (ch >= 'A' && ch <= 'F') return ch - 'A' + 10;
		return 0xF;
	}

	/// <summary>The text without its [..] codes: colours, [b], [url=..], [-], [/..]; "[[]" stays as "[".</summary>
	internal static string StripSymbols(string text)
	{
		if (string.IsNullOrEmpty(text)) return text;
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		for (int i = 0; i < text.Length; ++i)
		{
			if (text[i] == '[')
			{
				if (string.CompareOrdinal(text, i, "[[]", 0, 3) == 0) { sb.Append('['); i += 2; continue; }
				int close = text.IndexOf(']', i);
				if (close > i) { i = close; continue; }
			}
			sb.Append(text[i]);
		}
		return sb.ToString();
	}
}

public static class RealTime
{
	/// <summary>Seconds since start, not affected by the time scale.</summary>
	public static float time { get { return Time.realtimeSinceStartup; } }
}

public static class Localization
{
	/// <summary>True once the language has been loaded; cleared to ask for a reload.</summary>
	public static bool localizationHasBeenSet { get; set; }

	/// <summary>The client keeps its language tables itself; this marks the language as set.</summary>
	public static void LoadLanguage()
	{
		localizationHasBeenSet = true;
	}
}
