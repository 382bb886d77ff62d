// Stand-in for NGUI: the controls and input (UIEventListener, UIButton and its On Click list, UIInput, UIToggle, UIPopupList, UIProgressBar/UISlider/UIScrollBar, UICamera). A click is a call: UICamera.Notify or the listener's OnClick; nothing renders.
using System.Collections.Generic;
using UnityEngine;

public class UIWidgetContainer : MonoBehaviour { }

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);
	public delegate void VectorDelegate(GameObject go, Vector2 delta);

	public VoidDelegate onClick;
	public BoolDelegate onPress;
	public VectorDelegate onDrag;

	void OnClick() { if (onClick != null) onClick(gameObject); }

	void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }

	void OnDrag(Vector2 delta) { if (onDrag != null) onDrag(gameObject, delta); }

	/// <summary>The listener of the object, added if it has none.</summary>
	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener == null) listener = go.AddComponent<UIEventListener>();
		return listener;
	}
}

public class UIButtonColor : UIWidgetContainer
{
	public enum State { Normal, Hover, Pressed, Disabled }

	GameObject mTweenTarget;
	State mState = State.Normal;
	Color mDefaultColor = Color.white;
	bool mColorSet;

	/// <summary>Colour of the target widget in the normal state.</summary>
	public Color defaultColor
	{
		get
		{
			if (!mColorSet)
			{
				UIWidget w = tweenTarget.GetComponent<UIWidget>();
				if (w != null) mDefaultColor = w.color;
				mColorSet = true;
			}
			return mDefaultColor;
		}
		set { mDefaultColor = value; mColorSet = true; }
	}

	public virtual State state
	{
		get { return mState; }
		set { mState = value; }
	}

	/// <summary>The object whose widget shows the state; the button's own by default.</summary>
	public GameObject tweenTarget
	{
		get { if (mTweenTarget == null) mTweenTarget = gameObject; return mTweenTarget; }
		set { mTweenTarget = value; }
	}
}

public class UIButton : UIButtonColor
{
	string mNormalSprite;

	/// <summary>The handlers the art binds to the button (its On Click list), run on a click while it is enabled.</summary>
	public List<EventDelegate> onClick = new List<EventDelegate>();

	void OnClick() { if (isEnabled) EventDelegate.Execute(onClick); }

	/// <summary>Enabled and its collider (if any) on.</summary>
	public bool isEnabled
	{
		get
		{
			if (!enabled) return false;
			Collider c = GetComponent<Collider>();
			return c == null || c.enabled;
		}
		set
		{
			Collider c = GetComponent<Collider>();
			if (c != null) c.enabled = value;
			else enabled = value;
			state = value ? State.Normal : State.Disabled;
		}
	}

	/// <summary>Sprite shown in the normal state; setting it also sets the target sprite.</summary>
	public string normalSprite
	{
		get
		{
			if (mNormalSprite == null)
			{
				UISprite sp = tweenTarget.GetComponent<UISprite>();
				if (sp != null) mNormalSprite = sp.spriteName;
			}
			return mNormalSprite;
		}
		set
		{
			mNormalSprite = value;
			UISprite sp = tweenTarget.GetComponent<UISprite>();
			if (sp != null && state == State.Normal) sp.spriteName = value;
		}
	}
}

public class UIButtonScale : MonoBehaviour
{
	public Vector3 hover = new Vector3(1.1f, 1.1f, 1.1f);
	public Vector3 pressed = new Vector3(1.05f, 1.05f, 1.05f);
}

public class UIButtonOffset : MonoBehaviour { }

public class UISoundVolume : MonoBehaviour { }

public class UICamera : MonoBehaviour
{
	public enum ControlScheme { Mouse, Touch, Controller }

	public class MouseOrTouch
	{
		public Vector2 delta;
		public Vector2 totalDelta;
		public GameObject current;
		public GameObject pressed;
		public GameObject dragged;
	}

	static Dictionary<int, MouseOrTouch> mTouches = new Dictionary<int, MouseOrTouch>();
	static bool mNotifying;

	public static Camera currentCamera;
	public static ControlScheme currentScheme = ControlScheme.Touch;
	public static MouseOrTouch currentTouch;
	public static int currentTouchID = -1;
	public static GameObject hoveredObject;
	public static GameObject genericEventHandler;
	public static RaycastHit lastHit;

	void Awake()
	{
		if (currentCamera == null) currentCamera = GetComponent<Camera>();
	}

	/// <summary>The touch record of the id, made on first use.</summary>
	public static MouseOrTouch GetTouch(int id)
	{
		MouseOrTouch touch;
		if (!mTouches.TryGetValue(id, out touch))
		{
			touch = new MouseOrTouch();
			mTouches.Add(id, touch);
		}
		return touch;
	}

	public static void RemoveTouch(int id) { mTouches.Remove(id); }

	public static bool IsHighlighted(GameObject go)
	{
		return go != null && hoveredObject == go;
	}

	/// <summary>Sends the event to the object's scripts and to the generic handler, if the object is active; while it
	/// is handled, currentTouch is the touch (or the mouse) on that object, as when the camera processes a touch.</summary>
	public static void Notify(GameObject go, string funcName, object obj)
	{
		if (mNotifying) return;
		mNotifying = true;
		MouseOrTouch before = currentTouch;
		currentTouch = GetTouch(currentTouchID);
		currentTouch.current = currentTouch.pressed = go;
		try
		{
			if (NGUITools.GetActive(go))
			{
				NGUITools.SendMessage(go, funcName, obj, false);
				if (genericEventHandler != null && genericEventHandler != go)
					NGUITools.SendMessage(genericEventHandler, funcName, obj, false);
			}
		}
		finally { mNotifying = false; currentTouch = before; }
	}
}

public class UIInput : MonoBehaviour
{
	public enum KeyboardType { Default, ASCIICapable, NumbersAndPunctuation, URL, NumberPad, PhonePad, NamePhonePad, EmailAddress }

	public UILabel label;
	public KeyboardType keyboardType = KeyboardType.Default;
	public int characterLimit;
	public List<EventDelegate> onChange = new List<EventDelegate>();
	public List<EventDelegate> onSubmit = new List<EventDelegate>();
	public bool isSelected { get; set; }

	string mValue = "";
	string mDefaultText;

	void Awake()
	{
		if (label == null) label = GetComponentInChildren<UILabel>();
		if (label != null && mDefaultText == null) mDefaultText = label.text;
	}

	/// <summary>Text shown while the value is empty.</summary>
	public string defaultText
	{
		get { return mDefaultText; }
		set { mDefaultText = value; UpdateLabel(); }
	}

	/// <summary>The typed text, cut to characterLimit; a change raises onChange.</summary>
	public string value
	{
		get { return mValue; }
		set
		{
			string v = value ?? "";
			if (characterLimit > 0 && v.Length > characterLimit) v = v.Substring(0, characterLimit);
			if (v == mValue) return;
			mValue = v;
			UpdateLabel();
			EventDelegate.Execute(onChange);
		}
	}

	/// <summary>Raises onSubmit, as pressing Enter does.</summary>
	public void Submit() { EventDelegate.Execute(onSubmit); }

	void OnSelect(bool selected) { isSelected = selected; }

	public void UpdateLabel()
	{
		if (label == null) label = GetComponentInChildren<UILabel>();
		if (label != null) label.text = string.IsNullOrEmpty(mValue) ? (mDefaultText ?? "") : mValue;
	}
}

public class UIToggle : UIWidgetContainer
{
	public List<EventDelegate> onChange = new List<EventDelegate>();
	bool mValue;

	/// <summary>Checked state; a change raises onChange.</summary>
	public bool value
	{
		get { return mValue; }
		set
		{
			if (mValue == value) return;
			mValue = value;
			EventDelegate.Execute(onChange);
		}
	}

	void OnClick() { if (enabled) value = !value; }
}

public class UIPopupList : UIWidgetContainer
{
	public List<string> items = new List<string>();
	/// <summary>Item names are spriteNamePreFix + item when useSpriteSJ is set.</summary>
	public bool useSpriteSJ;
	public string spriteNamePreFix;
	/// <summary>When set, picking an item only records it in selectObjSJ and raises onTwoSure; SureToSelectSJ confirms.</summary>
	public bool useTwoSureSJ;
	public List<EventDelegate> onTwoSure = new List<EventDelegate>();
	public List<EventDelegate> onChange = new List<EventDelegate>();

	string mValue;
	GameObject mList;

	public bool isOpen { get { return mList != null; } }

	/// <summary>The picked item's object; its name is the item's index.</summary>
	public GameObject selectObjSJ { get; private set; }

	public string value
	{
		get { return mValue; }
		set
		{
			if (mValue == value) return;
			mValue = value;
			EventDelegate.Execute(onChange);
		}
	}

	/// <summary>A click opens the list: one child per item, named by its index.</summary>
	void OnClick()
	{
		if (!enabled) return;
		if (isOpen) { Close(); return; }
		mList = NGUITools.AddChild(gameObject);
		mList.name = "Drop-down List";
		for (int i = 0; i < items.Count; ++i)
		{
			GameObject item = NGUITools.AddChild(mList);
			item.name = i.ToString();
			if (useSpriteSJ) item.AddComponent<UISprite>().spriteName = spriteNamePreFix + items[i];
			else item.AddComponent<UILabel>().text = items[i];
			UIEventListener.Get(item).onClick = OnItemClick;
		}
	}

	void OnItemClick(GameObject item)
	{
		selectObjSJ = item;
		if (useTwoSureSJ) { EventDelegate.Execute(onTwoSure); return; }
		value = items[int.Parse(item.name)];
		Close();
	}

	/// <summary>Confirms the pick made under useTwoSureSJ and closes the list.</summary>
	public void SureToSelectSJ() { Close(); }

	void Close()
	{
		if (mList != null) NGUITools.Destroy(mList);
		mList = null;
	}
}

public class UIProgressBar : UIWidgetContainer
{
	public UIWidget foregroundWidget;
	public UIWidget backgroundWidget;
	/// <summary>Least part of the bar drawn while the value is above zero.</summary>
	public float showFGValue;
	float mValue = 1f;

	/// <summary>0..1; the foreground is drawn over that part of its width.</summary>
	public float value
	{
		get { return mValue; }
		set
		{
			mValue = Mathf.Clamp01(value);
			UIBasicSprite fg = foregroundWidget as UIBasicSprite;
			if (fg != null) fg.drawRegion = new Vector4(0f, 0f, mValue > 0f ? Mathf.Max(mValue, showFGValue) : 0f, 1f);
		}
	}

	public float alpha
	{
		get { return foregroundWidget != null ? foregroundWidget.alpha : (backgroundWidget != null ? backgroundWidget.alpha : 1f); }
		set
		{
			if (foregroundWidget != null) foregroundWidget.alpha = value;
			if (backgroundWidget != null) backgroundWidget.alpha = value;
		}
	}
}

public class UISlider : UIProgressBar { }

public class UIScrollBar : UIProgressBar { }
