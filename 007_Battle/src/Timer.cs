/*
 * Keeps a singleton table of pending one-shot delays keyed by integer id, each finishing on either
 * scaled or unscaled game time. Something must call DoUpdate regularly. DoUpdate removes every
 * delay whose time has passed and fires its callback with its user data. StartDelay returns the id
 * that StopDelay uses to cancel a delay early, optionally firing its callback.
 */
using System.Collections.Generic;

public class Timer
{
	public delegate void DelayFinishDelegate(object userData);
	
	class Delay
	{
		/// <summary>
		/// Counter shared by all Delay objects, so ids start at 1 and rise by one per delay.
		/// </summary>
		static int msId = 1;
		
		public int id
		{
			get
			{
				return mId;
			}
		}
		
		public DelayFinishDelegate delayFinishDel;
		public float finishTime;
		public object userData;
		public bool effectByTimeScale;
		
		int mId;

		public Delay()
		{
			mId = msId++;
		}
	}
	
	private Timer()
	{
		mWillFinishDelayList = new List<Delay>();
		mIdDelayDic = new Dictionary<int, Delay>();
		Reset();
	}
	
	private static Timer msInstance = null;
	
	public static Timer Instance
	{
		get
		{
			if(msInstance == null)
			{
				msInstance = new Timer();
			}
			return msInstance;
		}
	}
	
	public void Reset()
	{
		mIdDelayDic.Clear();
	}
	
	/// <summary>
	/// 间隔更新定时器
	/// </summary>
	public void DoUpdate()
	{
		Delay tmpDelay;
		
		float time = UnityEngine.Time.time;
		float unscaledTime = UnityEngine.Time.unscaledTime;
		
		// Due delays are collected first and removed afterwards, because removing from a
		// Dictionary while enumerating it throws.
		foreach(KeyValuePair<int,Delay> kp in mIdDelayDic)
		{
			tmpDelay = kp.Value;
			if(tmpDelay.effectByTimeScale)
			{
				if(time >= tmpDelay.finishTime)
				{
					mWillFinishDelayList.Add(tmpDelay);
				}
			}
			else
			{
				if(unscaledTime >= tmpDelay.finishTime)
				{
					mWillFinishDelayList.Add(tmpDelay);
				}
			}
		}
		
		int count = mWillFinishDelayList.Count;
		// Each callback runs after its entry is removed, so a callback may start new delays. Those
		// go only into the dictionary and are checked on the next DoUpdate.
		for(int cnt = 0;cnt < count;++cnt)
		{
			mIdDelayDic.Remove(mWillFinishDelayList[cnt].id);
			if(mWillFinishDelayList[cnt].delayFinishDel != null)
			{
				mWillFinishDelayList[cnt].delayFinishDel(mWillFinishDelayList[cnt].userData);
			}
		}
		mWillFinishDelayList.Clear();
	}
	
	public object StopDelay(int delayId, bool callDelegate)
	{
		object ret = null;
		Delay delay;
		if(mIdDelayDic.TryGetValue(delayId,out delay))
		{
			mIdDelayDic.Remove (delayId);
			ret = delay.userData;
			if(callDelegate && delay.delayFinishDel != null)
			{
				delay.delayFinishDel(delay.userData);
			}
		}
		return ret;
	}
	
	public void StopAllDelay(bool callDelegate)
	{
		if(callDelegate)
		{
			List<Delay> list = new List<Delay>(mIdDelayDic.Count);
			foreach(KeyValuePair<int,Delay> kp in mIdDelayDic)
			{
				list.Add (kp.Value);
			}
			
			foreach(Delay d in list)
			{
				if(d.delayFinishDel != null)
				{
					d.delayFinishDel(d.userData);
				}
			}
		}
		
		// This also clears any delays started from inside the callbacks above.
		mIdDelayDic.Clear();
	}
	
	public int StartDelay(float delayTime,DelayFinishDelegate del,object userData)
	{
		return StartDelay(delayTime, true, del,userData);
	}

	public int StartDelay(float delayTime, bool effectByTimeScale, DelayFinishDelegate del, object userData)
	{
		Delay delayObj = new Delay();
		delayObj.delayFinishDel = del;

		// A negative delay becomes zero, which the >= test in DoUpdate fires on the next call. For
		// example, Time.time 10 and delay 2 give finishTime 12.
		if (delayTime < 0)
		{
			delayTime = 0f;
		}
		delayObj.effectByTimeScale = effectByTimeScale;
		if(effectByTimeScale)
		{
			delayObj.finishTime = UnityEngine.Time.time + delayTime;
		}
		else
		{
			delayObj.finishTime = UnityEngine.Time.unscaledTime + delayTime;
		}
		
		delayObj.userData = userData;
		mIdDelayDic.Add (delayObj.id,delayObj);
		
		return delayObj.id;
	}
	
	List<Delay> mWillFinishDelayList;
	Dictionary<int,Delay> mIdDelayDic;
}
