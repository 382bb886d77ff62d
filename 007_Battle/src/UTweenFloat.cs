/*
 * Tweens one float from `from` to `to`; both must be set before Start, because OnStart fixes the
 * offset, and `current` holds the value after each Update.
 */
using UnityEngine;

public class UTweenFloat: UTween
{
    private float mFrom = 0.0f;
    private float mTo = 0.0f;

    private float mOffset = 0.0f;
    private float mCurrent = 0.0f;

    protected override void OnStart()
    {
        mOffset = mTo - mFrom;
        mCurrent = mFrom;
    }

    public float from
    {
        get { return mFrom; }

        set { mFrom = value; }
    }

    public float to
    {
        get { return mTo; }

        set { mTo = value; }
    }

    public float current
    {
        get { return mCurrent; }
    }

    protected override void OnChangeCurrentToToValueIfFinish()
    {
        mCurrent = mTo;
    }

    protected override void OnUpdateIfNotFinish(float rate)
    {
        // For example, from 10 to 20 at rate 0.5 gives 15.
        mCurrent = mFrom + mOffset * rate;
    }
}
