// Stand-in for NGUI: layout and scrolling (UIRoot, UIGrid, UITable, UIScrollView, SpringPanel, UIStretch, UIAnchor, UIDragDropRoot, UIDragScrollView, SpringPosition).
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

static class NGUIBounds
{
	/// <summary>Left, bottom, right, top of the active widgets under root, in root's local space (positions only, no rotation or scale); false if there are none.</summary>
	internal static bool Calculate(Transform root, out Vector4 b)
	{
		b = default(Vector4);
		bool any = false;
		foreach (UIWidget w in root.GetComponentsInChildren<UIWidget>(false))
		{
			Vector3 off = Vector3.zero;
			for (Transform t = w.cachedTransform; t != null && t != root; t = t.parent) off += t.localPosition;
			Vector4 d = w.drawingDimensions;
			Vector4 r = new Vector4(d.x + off.x, d.y + off.y, d.z + off.x, d.w + off.y);
			b = any ? new Vector4(Mathf.Min(b.x, r.x), Mathf.Min(b.y, r.y), Mathf.Max(b.z, r.z), Mathf.Max(b.w, r.w)) : r;
			any = true;
		}
		return any;
	}
}

public class UIRoot : MonoBehaviour
{
	public static List<UIRoot> list = new List<UIRoot>();

	/// <summary>Height of the screen in UI units.</summary>
	public int manualHeight = 720;

	/// <summary>UI units per screen pixel.</summary>
	public float pixelSizeAdjustment
	{
		get { int h = Screen.height; return h > 0 ? (float)manualHeight / h : 1f; }
	}

	void OnEnable() { list.Add(this); }

	void OnDisable() { list.Remove(this); }

	/// <summary>Calls the named method on every script under every UI root.</summary>
	public static void Broadcast(string funcName)
	{
		foreach (UIRoot root in list.ToArray())
			if (root != null) NGUITools.SendMessage(root.gameObject, funcName, null, true);
	}
}

public class UIGrid : UIWidgetContainer
{
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	/// <summary>Cells per row; 0 puts all on one row.</summary>
	public int maxPerLine;
	/// <summary>Leave inactive children out of the list and the layout.</summary>
	public bool hideInactive;

	bool mReposition;
	Dictionary<Transform, int> mSortKeys = new Dictionary<Transform, int>();

	public bool repositionNow
	{
		get { return mReposition; }
		set { if (value) { mReposition = true; enabled = true; } }
	}

	void Start() { Reposition(); }

	void Update() { if (mReposition) Reposition(); }

	/// <summary>The children in layout order: hierarchy order, or by the sort keys given to AddChild.</summary>
	public BetterList<Transform> GetChildList()
	{
		List<Transform> all = new List<Transform>();
		Transform myTrans = transform;
		for (int i = 0; i < myTrans.childCount; ++i)
		{
			Transform t = myTrans.GetChild(i);
			if (!hideInactive || t.gameObject.activeSelf) all.Add(t);
		}
		BetterList<Transform> list = new BetterList<Transform>();
		foreach (Transform t in mSortKeys.Count == 0 ? all : all.OrderBy(t => mSortKeys.TryGetValue(t, out int k) ? k : 0).ToList()) list.Add(t);
		return list;
	}

	public Transform GetChild(int index)
	{
		BetterList<Transform> list = GetChildList();
		return index >= 0 && index < list.size ? list[index] : null;
	}

	/// <summary>Makes the transform a child, placed by the sort key, and lays the grid out again.</summary>
	public void AddChild(Transform trans, int sortKey)
	{
		trans.parent = transform;
		mSortKeys[trans] = sortKey;
		Reposition();
	}

	/// <summary>Takes the transform out of the layout (it stays parented); true if it was in it.</summary>
	public bool RemoveChild(Transform t)
	{
		BetterList<Transform> list = GetChildList();
		mSortKeys.Remove(t);
		if (!list.Remove(t)) return false;
		Layout(list);
		return true;
	}

	public void Reposition()
	{
		mReposition = false;
		Layout(GetChildList());
	}

	void Layout(BetterList<Transform> list)
	{
		for (int i = 0; i < list.size; ++i)
		{
			int x = maxPerLine > 0 ? i % maxPerLine : i;
			int y = maxPerLine > 0 ? i / maxPerLine : 0;
			Transform t = list[i];
			t.localPosition = new Vector3(cellWidth * x, -cellHeight * y, t.localPosition.z);
		}
	}
}

public class UITable : UIWidgetContainer
{
	/// <summary>Cells per row; 0 stacks all in one column.</summary>
	public int columns;
	public Vector2 padding;

	bool mReposition;

	public bool repositionNow
	{
		get { return mReposition; }
		set { if (value) { mReposition = true; enabled = true; } }
	}

	/// <summary>The active children in hierarchy order.</summary>
	public List<Transform> children
	{
		get
		{
			List<Transform> list = new List<Transform>();
			for (int i = 0; i < transform.childCount; ++i)
			{
				Transform t = transform.GetChild(i);
				if (t.gameObject.activeSelf) list.Add(t);
			}
			return list;
		}
	}

	void Start() { Reposition(); }

	void Update() { if (mReposition) Reposition(); }

	/// <summary>Places the children from the top left, each row as tall as its tallest child and each column as wide as its widest.</summary>
	public void Reposition()
	{
		mReposition = false;
		List<Transform> list = children;
		int cols = columns > 0 ? columns : 1;
		Vector4[] bounds = new Vector4[list.Count];
		float[] colWidth = new float[cols];
		for (int i = 0; i < list.Count; ++i)
		{
			NGUIBounds.Calculate(list[i], out bounds[i]);
			colWidth[i % cols] = Mathf.Max(colWidth[i % cols], bounds[i].z - bounds[i].x);
		}
		float y = 0f;
		for (int row = 0; row * cols < list.Count; ++row)
		{
			float x = 0f, rowHeight = 0f;
			for (int c = 0; c < cols && row * cols + c < list.Count; ++c)
			{
				int i = row * cols + c;
				Vector4 b = bounds[i];
				list[i].localPosition = new Vector3(x - b.x + padding.x, y - b.w - padding.y, list[i].localPosition.z);
				x += colWidth[c] + padding.x * 2f;
				rowHeight = Mathf.Max(rowHeight, b.w - b.y);
			}
			y -= rowHeight + padding.y * 2f;
		}
	}
}

public class UIScrollView : MonoBehaviour
{
	public bool disableDragIfFits;

	UIPanel mPanel;
	Vector3 mStartPos;
	Vector2 mStartOffset;
	bool mInit;

	public UIPanel panel { get { Init(); return mPanel; } }

	void Awake() { Init(); }

	void Init()
	{
		if (mInit) return;
		mInit = true;
		mPanel = GetComponent<UIPanel>();
		mStartPos = transform.localPosition;
		mStartOffset = mPanel != null ? mPanel.clipOffset : Vector2.zero;
	}

	public void ResetPosition() { SetDragAmount(0f, 0f, false); }

	/// <summary>Scrolls to the part x (0 left .. 1 right) and y (0 top .. 1 bottom) of the content that does not fit the clip area; the panel moves one way and its clip offset the other.</summary>
	public void SetDragAmount(float x, float y, bool updateScrollbars)
	{
		Init();
		float dx = 0f, dy = 0f;
		Vector4 b;
		if (mPanel != null && NGUIBounds.Calculate(transform, out b))
		{
			Vector4 clip = mPanel.baseClipRegion;
			dx = Mathf.Max(0f, (b.z - b.x) - clip.z) * Mathf.Clamp01(x);
			dy = Mathf.Max(0f, (b.w - b.y) - clip.w) * Mathf.Clamp01(y);
		}
		transform.localPosition = mStartPos + new Vector3(-dx, dy, 0f);
		if (mPanel != null) mPanel.clipOffset = mStartOffset + new Vector2(dx, -dy);
	}
}

public class SpringPanel : MonoBehaviour
{
	public delegate void OnFinished();

	public Vector3 target;
	public float strength = 10f;
	public OnFinished onFinished;

	/// <summary>Moves the panel toward the target each frame, shifting its clip offset the other way; at the target it stops and calls onFinished.</summary>
	void Update()
	{
		Transform t = transform;
		Vector3 before = t.localPosition;
		Vector3 after = Vector3.Lerp(before, target, 1f - (float)System.Math.Exp(-strength * Time.deltaTime));
		bool done = (after - target).sqrMagnitude < 0.01f;
		if (done) after = target;
		t.localPosition = after;
		UIPanel p = GetComponent<UIPanel>();
		if (p != null) p.clipOffset = p.clipOffset - new Vector2(after.x - before.x, after.y - before.y);
		if (done)
		{
			enabled = false;
			if (onFinished != null) onFinished();
		}
	}
}

public class SpringPosition : MonoBehaviour { }

public class UIDragScrollView : MonoBehaviour
{
	public UIScrollView scrollView;
}

public class UIDragDropRoot : MonoBehaviour
{
	/// <summary>Where dragged items are parented while they are dragged.</summary>
	public static Transform root;

	void OnEnable() { root = transform; }

	void OnDisable() { if (root == transform) root = null; }
}

public class UIAnchor : MonoBehaviour
{
	public Camera uiCamera;
}

public class UIStretch : MonoBehaviour
{
	public enum Style { None, Horizontal, Vertical, Both, BasedOnHeight }

	public Camera uiCamera;
	public Style style = Style.None;
	/// <summary>Size as a fraction of the screen.</summary>
	public Vector2 relativeSize = Vector2.one;
	public Vector2 initialSize = Vector2.one;

	/// <summary>Sizes the widget (or scales the object) to the screen, in UI units.</summary>
	void Update()
	{
		if (style == Style.None) return;
		UIRoot root = NGUITools.FindInParents<UIRoot>(gameObject);
		float adj = root != null ? root.pixelSizeAdjustment : 1f;
		float h = Screen.height * adj * relativeSize.y;
		float w = style == Style.BasedOnHeight ? Screen.height * adj * relativeSize.x : Screen.width * adj * relativeSize.x;
		bool doW = style != Style.Vertical, doH = style != Style.Horizontal;
		UIWidget widget = GetComponent<UIWidget>();
		if (widget != null)
		{
			if (doW) widget.width = Mathf.RoundToInt(w);
			if (doH) widget.height = Mathf.RoundToInt(h);
		}
		else
		{
			Vector3 s = transform.localScale;
			transform.localScale = new Vector3(doW ? w : s.x, doH ? h : s.y, s.z);
		}
	}
}
