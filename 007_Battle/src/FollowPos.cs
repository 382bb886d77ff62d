/*
 * Moves this object after a target transform every frame while tracing is on. It either snaps to
 * the target or keeps the offset captured in Init, optionally rotated by another transform.
 * Turning tracing off is delayed 0.8 seconds through the Timer, and turning it back on within that
 * window cancels the pending stop.
 */
using UnityEngine;

public class FollowPos : MonoBehaviour
{
    public bool keepDistance = false;
    Vector3 mDeltaVec3 = Vector3.zero;
    public Transform destTransorm = null;
    bool mTraceActive = false;
    Transform mCachedTrans = null;
    Vector3 mTmpPos = Vector3.zero;
    bool mWillExecuteShutdown = false;
    private Transform mRotateTrans = null;

    static int msDebugNumber = 0;
    /// <summary>
    /// Timer callback; does nothing if SetTraceActive(true) cleared the pending flag in the
    /// meantime.
    /// </summary>
    private void RealShutDown(object userData)
    {
        if(mWillExecuteShutdown)
        {
            mTraceActive = false;
            mWillExecuteShutdown = false;
        }
    }
    public void SetTraceActive(bool active)
    {
        // Also enters when tracing is on but a stop is pending, so activating cancels it; a second
        // deactivate while pending starts no extra timer.
        if(mTraceActive != active || (active && mWillExecuteShutdown))
        {
            if (active)
            {
                mTraceActive = true;
                mWillExecuteShutdown = false;
            }
            else if (!mWillExecuteShutdown)
            {
                mWillExecuteShutdown = true;
                Timer.Instance.StartDelay(0.8f, RealShutDown, null);
            }
        }
    }

    public void Init(Transform rotateTrans)
    {
        // Update relies on this cached transform, so Init must run before tracing is activated.
        if (mCachedTrans == null)
            mCachedTrans = transform;

        mTraceActive = false;
        mWillExecuteShutdown = false;

        if (keepDistance)
        {
            // For example, self at (2,0,0) and target at (0,0,0) give an offset of (2,0,0), which
            // is reapplied each frame.
            mDeltaVec3 = mCachedTrans.position - destTransorm.position;
        }
        else
        {
            mCachedTrans.position = destTransorm.position;
        }

        mRotateTrans = rotateTrans;
    }

    void Update()
    {
        if (mTraceActive)
        {
            if (keepDistance)
            {
                if (null == mRotateTrans)
                    mCachedTrans.position = destTransorm.position + mDeltaVec3;
                else
                    mCachedTrans.position = destTransorm.position + mRotateTrans.rotation * mDeltaVec3;
            }
            else
            {
                mCachedTrans.position = destTransorm.position;
            }
        }
    }
}
