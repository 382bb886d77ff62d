/*
 * Shakes the attached object up and down around the height it had when the shake started. The
 * motion is a triangle wave whose peaks shrink linearly from the start amplitude toward
 * minAmplitude. DoShake starts a shake or merges it with a running one, and the owner must call
 * DoUpdate each frame to move the transform. StopAllWaitings or the natural end restores the start
 * height and calls the finish delegate. Nothing happens until Start has run.
 */
using UnityEngine;
public class CameraShake : MonoBehaviour
{
	public delegate void CameraShakeFinishDelegate(object userData);

	private CameraShakeFinishDelegate mCamShakeFinishDel = null;
	private object mCamShakeFinishUserData = null;
	/// <summary>
	/// 半个正弦周期所需时间
	/// </summary>
	private float mHalfCycleTime;
	/// <summary>
	/// Number of half waves; DoShake sets it to twice the requested cycle count.
	/// </summary>
	private int mTotalHalfCycleCount;
	public float minAmplitude;

	private bool mInited = false;
	private float mMaxAmplitude;


	private bool mIsShaking = false;
	private float mStartTime;
	private float mStartPosY;

	private Transform mCachedTrans = null;

	private Vector3 mTmpVec3;

	void Start()
	{
		mInited = true;
		mIsShaking = false;

		mCachedTrans = transform;
	}

	/// <summary>
	/// Restore this instance.
	/// </summary>
	public void Restore()
	{
		// Clears the delegate and the shaking flag without resetting the height, so a call
		// mid-shake leaves the object at its current offset.
		mCamShakeFinishDel = null;
		mCamShakeFinishUserData = null;

		mIsShaking = false;
	}

	public bool isShaking
	{
		get
		{
			return mIsShaking;
		}
	}

	/// <summary>
	/// 轮询执行
	/// </summary>
	public void DoUpdate()
	{
		if(!mInited)
			return;

		//在摄像机抖动的情况下
		if(mIsShaking)
		{
			// Example: half cycle 0.1 s, 4 half cycles, max 1, min 0.2. At 0.25 s, 2.5 half cycles
			// have passed. Index 2 is even, so the peak is 1 - 0.8 * 2 / 4 = 0.6, and at the
			// middle of that half wave the offset is 0.6.
			float timeMovedFromStart = Time.time - mStartTime;
			float movedHalfCycleCount = timeMovedFromStart / mHalfCycleTime;
			// The shake ends only when the elapsed half cycles exceed the total; then Y returns to
			// the start height and the delegate is called.
			if(movedHalfCycleCount > mTotalHalfCycleCount)
			{
				mIsShaking = false;

				mTmpVec3 = mCachedTrans.position;
				mTmpVec3.y = mStartPosY;

				mCachedTrans.position = mTmpVec3;

				//通知动画播放结束了
				if (mCamShakeFinishDel != null)
					mCamShakeFinishDel(mCamShakeFinishUserData);
			}
			else
			{
				int halfCycleCountMovied = (int)movedHalfCycleCount;
				float rate = (float)halfCycleCountMovied / (float)mTotalHalfCycleCount;
				//振幅呈衰减
				float newCurrMaxAmplitude = mMaxAmplitude - (mMaxAmplitude - minAmplitude) * rate;
				if( halfCycleCountMovied % 2 != 0)
				{
					newCurrMaxAmplitude = -newCurrMaxAmplitude;
				}

				float f1, f2;
				float extraMovedTime = movedHalfCycleCount - halfCycleCountMovied;

				// In the first half of a half wave the offset rises linearly from 0 to the peak,
				// and in the second half it falls back to 0; because odd half waves are negated,
				// the bumps alternate up and down.
				if(extraMovedTime < 0.5f)
				{
					f1 = newCurrMaxAmplitude;
					f2 = 0.0f;
					rate = extraMovedTime / 0.5f;
				}
				else
				{
					f1 = 0.0f;
					f2 = newCurrMaxAmplitude;
					rate = (extraMovedTime - 0.5f) / 0.5f;
				}

				//用二分之一拟合正弦函数
				float newYOffsetRelativeMidY = (f1 - f2) * rate + f2;

				//把相机摆在正确的位置上
				mTmpVec3 = mCachedTrans.position;
				mTmpVec3.y = newYOffsetRelativeMidY + mStartPosY;

				mCachedTrans.position = mTmpVec3;
			}
		}//End of if(mIsShaking)
	}

	/// <summary>
	/// Stops all waitings.
	/// </summary>
	/// <param name="callDelegate">If set to <c>true</c> call delegate.</param>
	public void StopAllWaitings(bool callDelegate)
	{
		if(mIsShaking)
		{
			mIsShaking = false;

			mTmpVec3 = mCachedTrans.position;
			mTmpVec3.y = mStartPosY;
			
			mCachedTrans.position = mTmpVec3;

			if(callDelegate && mCamShakeFinishDel != null)
			{
				mCamShakeFinishDel(mCamShakeFinishUserData);
			}
		}
	}//End of StopAllWaitings(bool callDelegate)

	/// <summary>
	/// Dos the shake.
	/// </summary>
	/// <param name="maxAmplitude">Max amplitude.</param>
	/// <param name="cycleTime">Cycle time.</param>
	/// <param name="totalCycleCount">Total cycle count.</param>
	/// <param name="camShakeFinishDel">Cam shake finish del.</param>
	/// <param name="userData">User data.</param>
	public void DoShake(float maxAmplitude, 
	                    float cycleTime, 
	                    int totalCycleCount,
	                    CameraShakeFinishDelegate camShakeFinishDel,
	                    object userData)
	{
		if(!mInited)
			return;

		float tempMaxAmplitude;
		float tempHalfCycleTime;
		int tempTotalHalfCycleCount;

		//如果正在晃动
		if(mIsShaking)
		{
			mIsShaking = false;

			mTmpVec3 = mCachedTrans.position;
			mTmpVec3.y = mStartPosY;
			
			mCachedTrans.position = mTmpVec3;

			// When a shake is already running, its offset is removed and the new shake takes the
			// stronger value of each setting: the larger amplitude, the shorter half cycle and the
			// larger half-cycle count. The previous shake's delegate is called before it is
			// replaced.
			tempMaxAmplitude = (maxAmplitude > mMaxAmplitude ? maxAmplitude : mMaxAmplitude);
			float tempCycleTime = cycleTime * 0.5f;
			tempHalfCycleTime = (tempCycleTime < mHalfCycleTime ? tempCycleTime : mHalfCycleTime);

			int temp = totalCycleCount * 2;
			tempTotalHalfCycleCount = (temp > mTotalHalfCycleCount ? temp : mTotalHalfCycleCount);

			//上一次抖动的事件通知
			if(mCamShakeFinishDel != null)
			{
				mCamShakeFinishDel(mCamShakeFinishUserData);
			}
		}
		else
		{
			//正常情况下需要持续的摇摆时间
			tempMaxAmplitude = maxAmplitude;
			tempHalfCycleTime = cycleTime * 0.5f;
			tempTotalHalfCycleCount = totalCycleCount * 2;
		}

		mIsShaking = true;

		mMaxAmplitude = tempMaxAmplitude;
		mHalfCycleTime = tempHalfCycleTime;
		mTotalHalfCycleCount = tempTotalHalfCycleCount;
		
		mStartTime = Time.time;
		// The base height is read after any running shake has been reset, so it is the unshaken
		// position.
		mStartPosY = mCachedTrans.position.y;
		
		mCamShakeFinishDel = camShakeFinishDel;
		mCamShakeFinishUserData = userData;
	}//End of Shake
}
