/*
 * Tweens a Vector3 component by component. Set from and to before Start, because OnStart stores
 * their difference; a later change to `to` affects only the final snap.
 */
using UnityEngine;

public class UTweenVec3: UTween
{
    private Vector3 mFrom = new Vector3();
    private Vector3 mTo = new Vector3();

    private Vector3 mOffset = new Vector3();
    private Vector3 mCurrent = new Vector3();

    protected override void OnStart()
    {
        mOffset = mTo - mFrom;
        mCurrent = mFrom;
    }

    public Vector3 from
    {
        get { return mFrom; }

        set { mFrom = value; }
    }

    public Vector3 to
    {
        get { return mTo; }

        set { mTo = value; }
    }

    public Vector3 current
    {
        get { return mCurrent; }
    }

    protected override void OnChangeCurrentToToValueIfFinish()
    {
        mCurrent = mTo;
    }

    protected override void OnUpdateIfNotFinish(float rate)
    {
        // Each axis uses the same eased rate, so (0,0,0) to (2,4,6) at rate 0.5 gives (1,2,3).
        mCurrent.x = mFrom.x + mOffset.x * rate;
        mCurrent.y = mFrom.y + mOffset.y * rate;
        mCurrent.z = mFrom.z + mOffset.z * rate;
    }
}
