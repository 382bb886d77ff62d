/*
 * Base class for time-driven interpolations. Start records the start time, duration, easing mode
 * and finish callback, then lets the subclass capture its start values in OnStart. Update, called
 * by the owner each frame, turns elapsed time into an eased rate for OnUpdateIfNotFinish; once the
 * time is up it snaps to the target and only flags completion. CheckFinish, called afterwards,
 * runs FinishChanging, which clears the state and fires the callback.
 */
using System;
using UnityEngine;

public abstract class UTween
{
    public enum TweenMode
    {
        Linear,
        EaseInEaseOut,
        EaseOut,
    };

    public delegate void ChangeFinishDelegate(System.Object userData);

    private bool mWillCallFinish = false;
    private bool mIsChanging = false;

    private bool mEffectByTimeScale = false;

    private float mStartTime = 0.0f;
    private float mTotalTime = 0.0f;

    private UTween.TweenMode mTweenMode = TweenMode.Linear;

    // 顺序不能变，因为可能会触发该delegate的回调，在top上调用该函数，然后top的回调中再去设置一个effect的finish delegate
    private ChangeFinishDelegate mChangeFinishDel = null;

    private System.Object mUserData = null;

    protected abstract void OnStart();

    protected abstract void OnChangeCurrentToToValueIfFinish();

    protected abstract void OnUpdateIfNotFinish(float rate);

    public void Start(float time, bool effectByTimeScale, UTween.TweenMode tweenMode, ChangeFinishDelegate del, System.Object userData)
    {
        mWillCallFinish = false;
        mIsChanging = true;

        mEffectByTimeScale = effectByTimeScale;
        // Scaled time follows Time.timeScale, so a time scale of 0 freezes the tween, while
        // unscaled time keeps running.
        if (effectByTimeScale)
        {
            mStartTime = Time.time;
        }
        else
        {
            mStartTime = Time.unscaledTime;
        }

        mTotalTime = time;

        mTweenMode = tweenMode;

        mChangeFinishDel = del;

        mUserData = userData;

        OnStart();

        // Near-zero durations finish at once and fire the callback inside Start, which also keeps
        // Update from dividing by a zero duration.
        if (time < 0.0001f)
        {
            FinishChanging(true, true);
        }
    }

    public bool IsChanging()
    {
        return mIsChanging;
    }

    public void SetUserData(System.Object userData)
    {
        mUserData = userData;
    }

    public void FinishChanging(bool changeCurrentValueToToValue, bool triggerFinishDelegate)
    {
        if (mIsChanging)
        {
            // mIsChanging is cleared first, so a further FinishChanging made from inside the
            // callback does nothing.
            mIsChanging = false;

            if (mWillCallFinish)
            {
                mWillCallFinish = false;
            }

            if (changeCurrentValueToToValue)
            {
                OnChangeCurrentToToValueIfFinish();
            }

            ChangeFinishDelegate del = mChangeFinishDel;
            System.Object userData = mUserData;

            mChangeFinishDel = null;

            mUserData = null;

            if (triggerFinishDelegate && null != del)
            {
                del(userData);
            }
        }
    }

    /**
     * 在某些terminal里有些逻辑其实是通过这里来驱动的,比如底部弹出来的界面显示和隐藏
     */
    public void CheckFinish()
    {
        // Fires only after Update has flagged the end; calling it earlier does nothing.
        if (mWillCallFinish)
        {
            FinishChanging(true, true);

            mWillCallFinish = false;
        }
    }

    public void Update()
    {
        if (mIsChanging)
        {
            System.Single dt = 0.0f;
            if (mEffectByTimeScale)
            {
                dt = Time.time - mStartTime;
            }
            else
            {
                dt = Time.unscaledTime - mStartTime;
            }

            // After the time runs out, mIsChanging stays true until CheckFinish runs, so the else
            // branch repeats each frame and IsChanging keeps returning true.
            if (dt < mTotalTime)
            {
                float rate = dt / mTotalTime;

                float tweenRate = 0.0f;

                switch (mTweenMode)
                {
                    case TweenMode.Linear:
                        tweenRate = rate;
                        break;
                    case TweenMode.EaseInEaseOut:
                        // For ease in-out, rate 0.25 gives 0.125 and rate 0.75 gives 0.875, and
                        // both halves give 0.5 at rate 0.5.
                        if (rate < 0.5f)
                        {
                            tweenRate = 2 * rate * rate;
                        }
                        else
                        {
                            tweenRate = rate * (-2 * rate + 4) - 1;
                        }
                        break;
                    case TweenMode.EaseOut:
                        // For ease out, rate 0.5 gives 0.75, and the curve slows toward 1.
                        tweenRate = rate * (2 - rate);
                        break;
                    default:
                        tweenRate = rate;
                        break;
                }

                OnUpdateIfNotFinish(tweenRate);
            }
            else
            {
                OnChangeCurrentToToValueIfFinish();

                // 设置将要调用OnStop的标志, 这里有几个原因, 1,如果在这里直接调用Stop函数的话, 那么就会出现一个问题,当在OnStop里又调用其他Tween对象的变动, 那么有个问题,当其他Tween由于各种原因被强制停止在中间的话,那么这里又会有问题, 如果其他Tween是这个Tween.Update之前Update的话,那么这里就表现正常了, 如果其他Tween是这个Tween.Update之后Update的话,那么这里就会导致异常情况, 所以到底应不应该用这种方法这里开始犹豫不觉
                mWillCallFinish = true;
            }
        }
    }
}
