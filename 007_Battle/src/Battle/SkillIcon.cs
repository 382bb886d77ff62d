/*
 * One skill icon whose uniform scale can be set at once or animated over time in Update, with a
 * callback when the animation ends. Its scaled width is cached for the list's layout. Init must
 * run before anything else, because it caches the transform every other method uses.
 */
using UnityEngine;

namespace Battle
{
	public class SkillIcon : MonoBehaviour
	{	
		
		public delegate void ScaleFinishDelegate(object userData);
		private ScaleFinishDelegate mScaleFinishDel;
		
		
		public UISprite bkgSprite;
		public UISprite iconSprite;
		
		
		private float mStartScaleTime;
		private float mScaleTotalTime;
		
		private float mStartScale;
		private float mDestScale;
		
		
		private bool mIsScaling;
		
		private object mScaleUserData;
		
		
		private Transform mCachedTrans;
		
		private float mRecordWidth;
		private bool mRecordWidthDirty;
		
		private Vector3 mTmpVec3;
		
		public void Init()
		{
			mCachedTrans = transform;
			mIsScaling = false;
			RecordWidth();
			mRecordWidthDirty = false;
		}
		
		private void RecordWidth()
		{
			mRecordWidth = mCachedTrans.localScale.x * bkgSprite.width;
		}
		
		/// <summary>
		/// Interpolates linearly by elapsed time: start 1 and dest 1.5 over 0.4 s gives 1.125 after
		/// 0.1 s. A time of zero makes the ratio NaN or infinite, so the scale snaps to the target
		/// on the first frame.
		/// </summary>
		void Update()
		{
			if(mIsScaling)
			{
				mRecordWidthDirty = true;
				float ratio = (Time.time - mStartScaleTime) / mScaleTotalTime;
				if(ratio < 1.0f)
				{
					float nowScale = (mDestScale - mStartScale) * ratio + mStartScale;
					mTmpVec3.Set(nowScale,nowScale,1.0F);
					mCachedTrans.localScale = mTmpVec3;
				}
				else
				{
					mTmpVec3.Set(mDestScale,mDestScale,1.0F);
					mCachedTrans.localScale = mTmpVec3;
					mIsScaling = false;
					if(mScaleFinishDel != null)
					{
						mScaleFinishDel(mScaleUserData);
					}
				}
			}
		}
		
		public void SetActive(bool active)
		{
			gameObject.SetActive(active);
		}
		
		public void SetIcon(string icon)
		{
			UIAtlas tmpAtlas = Game.GetResourceManager().GetIconAtlasByKey(icon);
			if(tmpAtlas != null)
			{
				iconSprite.atlas = tmpAtlas;
				iconSprite.spriteName = icon;				
			}
		}
		
		/// <summary>
		/// Cancels any running animation without calling its callback.
		/// </summary>
		public void SetScale(float scale)
		{
			mTmpVec3.Set(scale,scale,1.0F);
			mCachedTrans.localScale = mTmpVec3;
			mRecordWidthDirty = true;
			mIsScaling = false;
		}
		
		public void StartScale(float destScale,float time,ScaleFinishDelegate del,object userData)
		{
			mScaleFinishDel = del;
		
			mStartScaleTime = Time.time;
			mScaleTotalTime = time;
			
			
			mStartScale = mCachedTrans.localScale.x;
			mDestScale = destScale;
			
			mScaleFinishDel = del;
			
			mScaleUserData = userData;
			
			mIsScaling = true;
		}
		
		/// <summary>
		/// Recomputes the width lazily, as x scale times background sprite width, only after a
		/// scale change has marked it dirty.
		/// </summary>
		public float GetWidth()
		{
			if(mRecordWidthDirty)
			{
				RecordWidth();
				mRecordWidthDirty = false;
			}
			return mRecordWidth;
		}
		
		public void SetPosX(float posX)
		{
			mTmpVec3.Set(posX,0.0F,0.0F);
			mCachedTrans.localPosition = mTmpVec3;
		}
	}
}
