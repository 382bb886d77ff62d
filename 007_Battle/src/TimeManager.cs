/*
 * Keeps a game clock in seconds, runs the game's per-frame update, and fires one-shot callbacks
 * when their due time is reached. The clock is seeded by UpdateServerTime and then advanced each
 * frame by scaled frame time. Start zeroes both stored times, so server values must arrive after
 * Start or they are lost. AddCallback stores a due time measured on this clock, and Update runs
 * and drops each entry that has come due. TimeDelay is separate: it waits with a coroutine and
 * cannot be cancelled through RemoveCallback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Serializable wrapper so an int array can be stored as a field of an object.
/// </summary>
[Serializable]
public class ArrayIndexes
{
    public int[] indexes;
}

public class TimeManager : MonoBehaviour
{
    public delegate void Callback();
    private double mServerTime;
    public  double mServerToday;
    public int nowDay;
    /// <summary>
    /// Keyed by delegate, so each callback has at most one pending due time and adding it again
    /// replaces that time.
    /// </summary>
    private Dictionary<Callback, double> mDicinterval = new Dictionary<Callback, double>();
    public bool initByServer = false;
    public TimeManager()
    {
    }

    public double serverTime
    {
        get { return mServerTime; }
    }

    public double serverToday
    {
        get { return mServerToday; }
    }

    public int serverRemainTime()
    {
        // Counts seconds since the start of the clock's day, e.g. 13:05:20 gives 13*3600 + 5*60 +
        // 20 = 47120.
        DateTime time = CommonDefine.SeverTimeCDate((long)mServerTime);
        int remainTime = 0;
        remainTime += time.Hour * 3600;
        remainTime += time.Minute * 60;
        remainTime += time.Second;
        return remainTime;
    }

    public DateTime serverDataTime()
    {
       return CommonDefine.SeverTimeCDate((long)mServerTime);
    }

    // Use this for initialization
    void Start() 
    {
        mServerTime = 0;
        mServerToday = 0;
    }
    void Update()
    {
        Game.Instance().Update();
        // Time.deltaTime follows Time.timeScale, so a slowed or paused game also slows or stops
        // this clock and every due callback.
        mServerTime += Time.deltaTime;
        

        if(mDicinterval.Count > 0)
        {
            // Due callbacks are gathered first because removing entries from a Dictionary while
            // enumerating it throws.
            List<Callback> list = new List<Callback>();
            foreach (KeyValuePair<Callback, double> kvp in mDicinterval)
            {
                if (kvp.Value <= mServerTime)
                {
                    list.Add(kvp.Key);
                }

            }

            // Each entry is removed before its callback runs, so a callback that adds itself
            // again keeps its new due time.
            for (int i = 0; i < list.Count; i++)
            {
                mDicinterval.Remove(list[i]);
                list[i]();
            }
        }

    }
    public void UpdateNowDay(int nowDay)
    {
        this.nowDay = nowDay;
    }
    public void UpdateServerTime(uint time)
    {
        // Overwrites the running clock outright, so pending due times are now judged against the
        // new value.
        this.mServerTime = time;
        initByServer = true;
    }
    public void ServerToday(uint time)
    {
        mServerToday = time;
    }
    void FixedUpdate()
    {
    }
    public void TimeDelay(float time, EventDelegate.Callback callBack)
    {
        StartCoroutine(DelayCoroutine(time, callBack));
    }
    IEnumerator DelayCoroutine(float time, EventDelegate.Callback callBack)
    {
        yield return new WaitForSeconds(time);
        if (callBack != null) callBack();
    }

    public void AddCallback(Callback callback, float time)
    {
        if (callback != null)
        {
            // The due time is the current clock plus the delay: at clock 100.5 with time 2 it
            // fires on the first Update where the clock reaches 102.5.
            mDicinterval[callback] = mServerTime + time;
        }
    }
    public void AddCallback(Callback callback, double time)
    {
        if (callback != null)
        {
            mDicinterval[callback] = mServerTime + time;
        }
    }

    public void RemoveCallback(Callback callback)
    {
        if (callback != null && mDicinterval.ContainsKey(callback))
        {
            mDicinterval.Remove(callback);
        }
    }

    /// <summary>
    /// Returns the live dictionary rather than a copy, so changes made through it affect pending
    /// callbacks.
    /// </summary>
    public Dictionary<Callback, double> Dicinterval
    {
        get { return mDicinterval; }
    }

   

}
