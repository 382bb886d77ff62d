/*
 * Runs a repeating countdown. RefreshTimeCutDown stores the total and the step, then
 * InvokeRepeating calls RepeatTime every step seconds. Each call subtracts the step, fires the
 * per-tick callback, and at zero fires the end callback once.
 */
using UnityEngine;

public class TimeCutDownComponent : MonoBehaviour 
{
    public float totalTime;
    float mDurTime;
    Callback mDurCallBack;
    Callback mEndCallBack;

    // Use this for initialization
    void Start()
    {
	
    }

    float tempDur;

    void RepeatTime()
    {
        if(totalTime > 0)
        {
            totalTime -= mDurTime; 
            if (mDurCallBack != null)
                mDurCallBack();

            if (totalTime <= 0)
            {
                totalTime = 0;
                mDurTime = 0;

                if(mEndCallBack != null)
                {
                    mEndCallBack();

                     mEndCallBack = null;
                     mDurCallBack = null;
                }
            }
        }
    }

    /// <summary>
    /// 刷新倒计时
    /// </summary>
    public void RefreshTimeCutDown(float tTime,float durtime,Callback durCallBack, Callback endCallBack)
    {
        totalTime = tTime;
        mDurTime = durtime;
        mDurCallBack = durCallBack;
        mEndCallBack = endCallBack;

        // The first tick runs immediately. With 3 and 1, ticks at 0, 1 and 2 seconds leave 2, 1
        // and 0, and the end callback fires on the third. If an invoke is already running, only
        // the values change and the original interval stays.
        if (!IsInvoking())
            InvokeRepeating("RepeatTime", 0f, durtime);
    }

    public delegate void Callback();
}
