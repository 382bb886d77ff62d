/// <summary>
/// 淡入淡出特效。需要拖到摄像机下
/// </summary>
using UnityEngine;

public class FadeInOut : MonoBehaviour
{
    public enum FadeStatus
    {
        Paused = 0,
        FadeIn,
        FadeWaiting,
        FadeOut,
    }

    public delegate void FadeFinish ();
    public FadeFinish OnFadeIn;
    public FadeFinish OnFadeOut;

	private UISprite mFadeSprite;
	private float mFadeSpeed = 2; // x1 means about 1s, x2 means 0.5s...
	private float mFadeAlpha = 1;
    private float mLastFadeAlpha = 1;
    /// <summary>
    /// Starts in FadeIn; StartFade sets this again and resets alpha to 0.
    /// </summary>
    private FadeStatus mStatus = FadeStatus.FadeIn;

	// Use this for initialization
	private void Start ()
	{
	    StartFade();
	}

	// Update is called once per frame
	private void Update ()
	{
		// One fade cycle: FadeIn raises alpha to 1, FadeWaiting lasts one frame, then FadeOut
		// lowers alpha back to 0.
		switch (mStatus)
		{
			case FadeStatus.FadeIn:
					mFadeAlpha += mFadeSpeed * Time.deltaTime;
					break;
			case FadeStatus.FadeWaiting:
					mStatus = FadeStatus.FadeOut;
					break;
			case FadeStatus.FadeOut:
					mFadeAlpha -= mFadeSpeed * Time.deltaTime;
					break;

		}
		
		// When alpha reaches full black, it is clamped to 1 and OnFadeOut is invoked; the next
		// frame switches to FadeOut.
		if (mFadeAlpha > 1)
		{
			mStatus = FadeStatus.FadeWaiting;
			mFadeAlpha = 1;
			FadeOut();
		}
		
		// When alpha drops below 0 after fading out, it is clamped and FadeIn ends the cycle.
		if (mFadeAlpha < 0)
		{
			mFadeAlpha = 0;
			FadeIn();
		}
		
		if (mFadeSprite != null)
		{
			mFadeSprite.alpha = mFadeAlpha;
		}
	}

	private void FixedUpdate()
    {

    }

	public void StartFade ()
	{
        if (mFadeSprite == null)
        {
            // The "BlackMask" child is looked up only once and then cached.
            mFadeSprite = transform.Find("BlackMask").GetComponent<UISprite>();
        }

        mFadeAlpha = 0;
		mLastFadeAlpha = 0;
		mFadeSprite.alpha = 0;
		mStatus = FadeStatus.FadeIn;
        // Reactivates the object because FadeIn deactivated it at the end of the previous cycle.
        gameObject.SetActive(true);
	}

	private void FadeOut ()
    {
        if (OnFadeOut != null)
        {
            OnFadeOut();
        }
    }

	private void FadeIn ()
    {
        if (OnFadeIn != null)
        {
            OnFadeIn();
        }
        // Both callbacks are cleared and the object is deactivated, so callers must assign
        // OnFadeIn and OnFadeOut again before each StartFade.
        OnFadeIn = null;
        OnFadeOut = null;
        gameObject.SetActive(false);
    }
}
