// Stand-in for NGUI: the drawn elements (UIRect, UIWidget, UISprite, UITexture, UILabel, UIPanel) and their assets (UIAtlas, UIFont). They keep their state; nothing renders.
using System.Collections.Generic;
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
	public abstract float alpha { get; set; }

	public Transform cachedTransform { get { return transform; } }

	public GameObject cachedGameObject { get { return gameObject; } }

	/// <summary>Called when the object moved to another parent.</summary>
	public virtual void ParentHasChanged() { }
}

public class UIWidget : UIRect
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

	public Color color = Color.white;
	public Pivot pivot = Pivot.Center;
	public int depth;
	public int width = 100;
	public int height = 100;

	public override float alpha
	{
		get { return color.a; }
		set { Color c = color; c.a = value; color = c; }
	}

	/// <summary>Fraction of the size left of and below the transform's position (0 = left/bottom, 1 = right/top).</summary>
	public Vector2 pivotOffset
	{
		get
		{
			int p = (int)pivot;
			return new Vector2((p % 3) * 0.5f, 1f - (p / 3) * 0.5f);
		}
	}

	public Vector2 localSize { get { return new Vector2(width, height); } }

	/// <summary>Left, bottom, right, top edges in local space.</summary>
	public virtual Vector4 drawingDimensions
	{
		get
		{
			Vector2 po = pivotOffset;
			float x0 = -po.x * width, y0 = -po.y * height;
			return new Vector4(x0, y0, x0 + width, y0 + height);
		}
	}

	public Vector3 localCenter
	{
		get
		{
			Vector4 d = drawingDimensions;
			return new Vector3((d.x + d.z) * 0.5f, (d.y + d.w) * 0.5f, 0f);
		}
	}

	public void SetDimensions(int w, int h)
	{
		width = w;
		height = h;
	}

	/// <summary>Sizes the widget and places it so that it covers x..x+w, y..y+h in its parent.</summary>
	public void SetRect(float x, float y, float w, float h)
	{
		Vector2 po = pivotOffset;
		width = Mathf.RoundToInt(w);
		height = Mathf.RoundToInt(h);
		Vector3 pos = cachedTransform.localPosition;
		cachedTransform.localPosition = new Vector3(x + po.x * w, y + po.y * h, pos.z);
	}

	public virtual void MakePixelPerfect() { }
}

public class UIBasicSprite : UIWidget
{
	public enum Type { Simple, Sliced, Tiled, Filled, Advanced }
	public enum Flip { Nothing, Horizontally, Vertically, Both }
	public enum AdvancedType { Invisible, Sliced, Tiled }

	public Type type = Type.Simple;
	public Flip flip = Flip.Nothing;
	public AdvancedType centerType = AdvancedType.Sliced;
	/// <summary>Part of the widget that is drawn, as fractions: left, bottom, right, top.</summary>
	public Vector4 drawRegion = new Vector4(0f, 0f, 1f, 1f);
}

public class UISpriteData
{
	public string name;
	public int width;
	public int height;
}

public class UIAtlas : MonoBehaviour
{
	public Material spriteMaterial;
	public List<UISpriteData> spriteList = new List<UISpriteData>();

	public UISpriteData GetSprite(string name)
	{
		if (string.IsNullOrEmpty(name)) return null;
		foreach (UISpriteData sd in spriteList)
			if (sd.name == name) return sd;
		return null;
	}
}

public class UISprite : UIBasicSprite
{
	public UIAtlas atlas;
	public string spriteName;

	/// <summary>The atlas entry of the current sprite, or null when the atlas does not hold it.</summary>
	public UISpriteData GetAtlasSprite()
	{
		return atlas != null ? atlas.GetSprite(spriteName) : null;
	}

	/// <summary>Takes the size of the sprite in its atlas.</summary>
	public override void MakePixelPerfect()
	{
		UISpriteData sd = GetAtlasSprite();
		if (sd == null || type == Type.Sliced || type == Type.Tiled) return;
		width = sd.width;
		height = sd.height;
	}
}

public class UITexture : UIBasicSprite
{
	public Texture mainTexture;

	/// <summary>Takes the size of the texture.</summary>
	public override void MakePixelPerfect()
	{
		if (mainTexture == null) return;
		width = mainTexture.width;
		height = mainTexture.height;
	}
}

public class UIFont : MonoBehaviour
{
	/// <summary>Another font this one forwards to, if any.</summary>
	public UIFont replacement;
	/// <summary>The font's own size in pixels and its glyph cell size (as set on the font asset).</summary>
	public int size = 16;
	public float texWidth = 16f;
	public float texHeight = 16f;
}

public class UILabel : UIWidget
{
	public enum Effect { None, Shadow, Outline, Outline8 }
	public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }
	public enum Crispness { Never, OnDesktop, Always }

	public UIFont bitmapFont;
	public Font trueTypeFont;
	public Material material;
	public int fontSize = 16;
	public FontStyle fontStyle;
	public NGUIText.Alignment alignment = NGUIText.Alignment.Automatic;
	public Effect effectStyle = Effect.None;
	public Color effectColor = Color.black;
	public Vector2 effectDistance = Vector2.one;
	public bool applyGradient;
	public Color gradientTop = Color.white;
	public Color gradientBottom = new Color(0.7f, 0.7f, 0.7f);
	public Overflow overflowMethod = Overflow.ShrinkContent;
	public Crispness keepCrispWhenShrunk = Crispness.OnDesktop;
	public int maxLineCount;
	public int spacingX;
	public int spacingY;
	public bool supportEncoding = true;

	string mText = "";
	Vector2 mPrinted;
	List<List<KeyValuePair<char, string>>> mLines = new List<List<KeyValuePair<char, string>>>();

	public string text
	{
		get { return mText; }
		set
		{
			mText = value ?? "";
			ProcessText();
		}
	}

	public UIFont font
	{
		get { return bitmapFont; }
		set { bitmapFont = value; }
	}

	/// <summary>Size of the text as laid out: the widest line and the height of all lines.</summary>
	public Vector2 printedSize { get { return mPrinted; } }

	public void SetDirty() { ProcessText(); }

	public void UpdateNGUIText() { ProcessText(); }

	public override void MakePixelPerfect()
	{
		ProcessText();
		width = Mathf.RoundToInt(mPrinted.x);
		height = Mathf.RoundToInt(mPrinted.y);
	}

	/// <summary>The [url=..] link under the world position, or null.</summary>
	public string GetUrlAtPosition(Vector3 worldPos)
	{
		Vector3 local = cachedTransform.InverseTransformPoint(worldPos);
		Vector4 d = drawingDimensions;
		int row = Mathf.FloorToInt((d.w - local.y) / LineHeight());
		if (row < 0 || row >= mLines.Count) return null;
		float x = d.x;
		foreach (KeyValuePair<char, string> ch in mLines[row])
		{
			x += CharWidth(ch.Key);
			if (local.x < x) return local.x >= d.x ? ch.Value : null;
		}
		return null;
	}

	float CharWidth(char c) { return (c < 128 ? fontSize * 0.5f : fontSize) + spacingX; }

	float LineHeight() { return fontSize + spacingY; }

	/// <summary>Splits the text into lines of characters (each with the link it belongs to), wraps them at the width unless the label resizes freely, and sizes the label for the resizing overflow methods.</summary>
	void ProcessText()
	{
		mLines.Clear();
		List<KeyValuePair<char, string>> line = new List<KeyValuePair<char, string>>();
		mLines.Add(line);
		string url = null;
		float lineWidth = 0f, maxWidth = 0f;
		bool wrap = overflowMethod != Overflow.ResizeFreely && width > 0;
		for (int i = 0; i < mText.Length; ++i)
		{
			char c = mText[i];
			if (c == '[' && supportEncoding)
			{
				int close = mText.IndexOf(']', i);
				if (string.CompareOrdinal(mText, i, "[[]", 0, 3) == 0) i += 2;
				else if (close > i)
				{
					string code = mText.Substring(i + 1, close - i - 1);
					if (code.StartsWith("url=")) url = code.Substring(4);
					else if (code == "/url") url = null;
					i = close;
					continue;
				}
			}
			float cw = CharWidth(c);
			if (c == '\n' || (wrap && lineWidth + cw > width && line.Count > 0))
			{
				if (maxLineCount > 0 && mLines.Count >= maxLineCount) break;
				maxWidth = Mathf.Max(maxWidth, lineWidth);
				line = new List<KeyValuePair<char, string>>();
				mLines.Add(line);
				lineWidth = 0f;
				if (c == '\n') continue;
			}
			line.Add(new KeyValuePair<char, string>(c, url));
			lineWidth += cw;
		}
		maxWidth = Mathf.Max(maxWidth, lineWidth);
		mPrinted = new Vector2(maxWidth, mText.Length == 0 ? 0f : mLines.Count * LineHeight() - spacingY);
		if (overflowMethod == Overflow.ResizeFreely) width = Mathf.CeilToInt(mPrinted.x);
		if (overflowMethod == Overflow.ResizeFreely || overflowMethod == Overflow.ResizeHeight) height = Mathf.CeilToInt(mPrinted.y);
	}
}

public class UIPanel : UIRect
{
	float mAlpha = 1f;
	public int depth;
	/// <summary>Centre (x, y) and size (z, w) of the clipped area.</summary>
	public Vector4 baseClipRegion;
	public Vector2 clipOffset;
	public Vector2 clipSoftness = new Vector2(4f, 4f);

	public override float alpha
	{
		get { return mAlpha; }
		set { mAlpha = Mathf.Clamp01(value); }
	}

	/// <summary>Sets the clipped area to x..x+w, y..y+h.</summary>
	public void SetRect(float x, float y, float w, float h)
	{
		baseClipRegion = new Vector4(x + w * 0.5f, y + h * 0.5f, w, h);
	}
}
