// Stand-in for NGUI: the tweens (UITweener, TweenAlpha, TweenColor, TweenPosition, TweenRotation, TweenScale), UISpriteAnimation and TypewriterEffect. Tweens move their value from `from` to `to` as frames pass and raise onFinished at the end.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Method { Linear, EaseIn, EaseOut, EaseInOut, BounceIn, BounceOut }
	public enum Style { Once, Loop, PingPong }

	public Method method = Method.Linear;
	public Style style = Style.Once;
	/// <summary>Applied to the eased factor when set.</summary>
	public AnimationCurve animationCurve;
	public bool ignoreTimeScale = true;
	public float delay;
	public float duration = 1f;
	public List<EventDelegate> onFinished = new List<EventDelegate>();
	/// <summary>Also told when the tween finishes: callWhenFinished is called by name on its scripts.</summary>
	public GameObject eventReceiver;
	public string callWhenFinished;

	float mFactor;
	float mDirection = 1f;
	bool mStarted;
	float mStartTime;

	/// <summary>How far the tween is, 0..1.</summary>
	public float tweenFactor
	{
		get { return mFactor; }
		set { mFactor = Mathf.Clamp01(value); }
	}

	float Now() { return ignoreTimeScale ? Time.unscaledTime : Time.time; }

	void Update()
	{
		float now = Now();
		if (!mStarted)
		{
			mStarted = true;
			mStartTime = now + delay;
		}
		if (now < mStartTime) return;
		float delta = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime; // a frame's time, the first one too
		mFactor += (duration > 0f ? delta / duration : 1f) * mDirection;

		if (style == Style.Loop && mFactor > 1f) mFactor -= Mathf.Floor(mFactor);
		else if (style == Style.PingPong && (mFactor > 1f || mFactor < 0f))
		{
			mFactor = mFactor > 1f ? 2f - mFactor : -mFactor;
			mDirection = -mDirection;
		}

		if (style == Style.Once && (mFactor >= 1f || mFactor <= 0f))
		{
			mFactor = Mathf.Clamp01(mFactor);
			Sample(mFactor, true);
			enabled = false;
			EventDelegate.Execute(onFinished);
			if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
				NGUITools.SendMessage(eventReceiver, callWhenFinished, this, false);
		}
		else Sample(mFactor, false);
	}

	/// <summary>Applies the value at the factor, eased by the method and the curve.</summary>
	public void Sample(float factor, bool isFinished)
	{
		float val = Mathf.Clamp01(factor);
		switch (method)
		{
			case Method.EaseIn: val = 1f - Mathf.Sin(0.5f * Mathf.PI * (1f - val)); break;
			case Method.EaseOut: val = Mathf.Sin(0.5f * Mathf.PI * val); break;
			case Method.EaseInOut: val = val - Mathf.Sin(val * 2f * Mathf.PI) / (2f * Mathf.PI); break;
			case Method.BounceIn: val = Bounce(val); break;
			case Method.BounceOut: val = 1f - Bounce(1f - val); break;
		}
		if (animationCurve != null) val = animationCurve.Evaluate(val);
		OnUpdate(val, isFinished);
	}

	static float Bounce(float val)
	{
		if (val < 0.363636f) return 7.5685f * val * val;
		if (val < 0.727272f) { val -= 0.545454f; return 7.5685f * val * val + 0.75f; }
		if (val < 0.909090f) { val -= 0.818181f; return 7.5685f * val * val + 0.9375f; }
		val -= 0.9545454f;
		return 7.5685f * val * val + 0.984375f;
	}

	protected abstract void OnUpdate(float factor, bool isFinished);

	public void PlayForward() { Play(true); }

	public void PlayReverse() { Play(false); }

	public void Play(bool forward)
	{
		mDirection = forward ? 1f : -1f;
		enabled = true;
		mStarted = false;
	}

	/// <summary>Back to the start of the current direction, with its value applied.</summary>
	public void ResetToBeginning()
	{
		mStarted = false;
		mFactor = mDirection < 0f ? 1f : 0f;
		Sample(mFactor, false);
	}

	public void SetOnFinished(EventDelegate.Callback del) { onFinished.Clear(); EventDelegate.Add(onFinished, del); }

	public void SetOnFinished(EventDelegate del) { onFinished.Clear(); EventDelegate.Add(onFinished, del); }

	public void AddOnFinished(EventDelegate.Callback del) { EventDelegate.Add(onFinished, del); }

	public void AddOnFinished(EventDelegate del) { EventDelegate.Add(onFinished, del); }

	/// <summary>The tween of type T on the object (added if missing), set to run once from the start over the duration; with no duration it jumps to the end.</summary>
	public static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T comp = go.GetComponent<T>();
		if (comp == null) comp = go.AddComponent<T>();
		comp.mStarted = false;
		comp.mFactor = 0f;
		comp.mDirection = 1f;
		comp.duration = duration;
		comp.style = Style.Once;
		comp.enabled = true;
		return comp;
	}

	protected static T Finish<T>(T comp) where T : UITweener
	{
		if (comp.duration <= 0f)
		{
			comp.Sample(1f, true);
			comp.enabled = false;
		}
		return comp;
	}
}

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	/// <summary>Alpha of the widget or panel on the object.</summary>
	public float value
	{
		get { UIRect r = GetComponent<UIRect>(); return r != null ? r.alpha : 1f; }
		set { UIRect r = GetComponent<UIRect>(); if (r != null) r.alpha = value; }
	}

	protected override void OnUpdate(float factor, bool isFinished) { value = Mathf.Lerp(from, to, factor); }

	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha comp = Begin<TweenAlpha>(go, duration);
		comp.from = comp.value;
		comp.to = alpha;
		return Finish(comp);
	}
}

public class TweenColor : UITweener
{
	public Color from = Color.white;
	public Color to = Color.white;

	/// <summary>Colour of the widget on the object.</summary>
	public Color value
	{
		get { UIWidget w = GetComponent<UIWidget>(); return w != null ? w.color : Color.white; }
		set { UIWidget w = GetComponent<UIWidget>(); if (w != null) w.color = value; }
	}

	protected override void OnUpdate(float factor, bool isFinished) { value = Color.Lerp(from, to, factor); }

	public static TweenColor Begin(GameObject go, float duration, Color color)
	{
		TweenColor comp = Begin<TweenColor>(go, duration);
		comp.from = comp.value;
		comp.to = color;
		return Finish(comp);
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;
	/// <summary>Move the world position instead of the local one.</summary>
	public bool worldSpace;

	public Vector3 value
	{
		get { return worldSpace ? transform.position : transform.localPosition; }
		set { if (worldSpace) transform.position = value; else transform.localPosition = value; }
	}

	protected override void OnUpdate(float factor, bool isFinished) { value = Vector3.Lerp(from, to, factor); }

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		TweenPosition comp = Begin<TweenPosition>(go, duration);
		comp.from = comp.value;
		comp.to = pos;
		return Finish(comp);
	}
}

public class TweenRotation : UITweener
{
	/// <summary>Euler angles.</summary>
	public Vector3 from;
	public Vector3 to;

	public Quaternion value
	{
		get { return transform.localRotation; }
		set { transform.localRotation = value; }
	}

	protected override void OnUpdate(float factor, bool isFinished) { value = Quaternion.Euler(Vector3.Lerp(from, to, factor)); }
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	public Vector3 value
	{
		get { return transform.localScale; }
		set { transform.localScale = value; }
	}

	protected override void OnUpdate(float factor, bool isFinished) { value = Vector3.Lerp(from, to, factor); }

	public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
	{
		TweenScale comp = Begin<TweenScale>(go, duration);
		comp.from = comp.value;
		comp.to = scale;
		return Finish(comp);
	}
}

public class UISpriteAnimation : MonoBehaviour
{
	public int framesPerSecond = 30;
	/// <summary>Frames are the atlas sprites whose names start with this, in name order.</summary>
	public string namePrefix = "";
	public bool loop = true;
	/// <summary>Play the frames last to first.</summary>
	public bool mIsReversePlay;
	public bool isPlaying { get; set; }

	List<string> mFrames = new List<string>();
	int mIndex;
	float mDelta;

	/// <summary>Starts the animation from its first frame.</summary>
	public void PlayUIEff()
	{
		mFrames.Clear();
		UISprite sprite = GetComponent<UISprite>();
		if (sprite != null && sprite.atlas != null)
			foreach (UISpriteData sd in sprite.atlas.spriteList)
				if (sd.name.StartsWith(namePrefix)) mFrames.Add(sd.name);
		mFrames.Sort(string.CompareOrdinal);
		if (mIsReversePlay) mFrames.Reverse();
		mIndex = 0;
		mDelta = 0f;
		isPlaying = mFrames.Count > 0;
		if (isPlaying) sprite.spriteName = mFrames[0];
	}

	void Update()
	{
		if (!isPlaying || framesPerSecond <= 0) return;
		mDelta += Time.deltaTime;
		float rate = 1f / framesPerSecond;
		while (mDelta >= rate && isPlaying)
		{
			mDelta -= rate;
			if (++mIndex >= mFrames.Count)
			{
				mIndex = 0;
				isPlaying = loop;
			}
			if (isPlaying) GetComponent<UISprite>().spriteName = mFrames[mIndex];
		}
	}
}

public class TypewriterEffect : MonoBehaviour { }
