/*
 * A NGUI speech bubble that tracks a world transform. Show sizes the background to the label text
 * and picks a left or right orientation from which side of the screen the anchor is on. It then
 * starts a scale-up stretch and schedules its own hide through Timer. Init must run first, because
 * it caches the GameObject and transform and computes the stretch delta. Each Update repositions
 * the bubble on its anchor, advances the stretch and shifts the bubble back inside the top edge
 * and the side bounds.
 */
using UnityEngine;

namespace Battle
{
	public class SayTip : MonoBehaviour
	{
		public delegate void ShowFinishDelegate(object userData);
		
		public UISprite bkg;
		public Transform clipTip;
		public UILabel label;
		
		public Transform leftPt;
		public Transform rightPt;
		
		public float scaleBeforeStretch;
		public float stretchTime;
		/// <summary>
		/// Equals 1 - scaleBeforeStretch. Scale rises linearly from scaleBeforeStretch to 1 over
		/// stretchTime; with 0.6 and 0.2 seconds, the scale is 0.8 at 0.1 seconds.
		/// </summary>
		private float mDeltaScaleWhenStretching;
	
		private GameObject mCachedGameObj;
		private Transform mCachedTrans;
		private int mDelayId;
		private bool mIsShowing;
		private Camera mCam;
		private Transform mFollowTrans;
		private Vector2 mOffset;
		private object mShowFinishUserData;
		private Vector3 mTmpVec3;
		public enum DirMode
		{
			Left = 0,
			Right = 1
		}
		
		private bool mIsStretching;
		private float mStretchingStartTime;

		private DirMode mDirMode;

		public void Init()
		{
			mDeltaScaleWhenStretching = 1.0f - scaleBeforeStretch;
			
			mCachedGameObj = gameObject;
			mCachedTrans = transform;
			RealHide();
			mIsShowing = false;
			mIsStretching = false;
		}
		
		public void Show(string tipText, float timeSpan, Camera cam, Transform followTrans, Vector2 offset, ShowFinishDelegate del, object showFinishUserData)
		{
			// Showing again while visible cancels the old timer and calls its delegate directly,
			// so the previous caller still gets its finish callback.
			if(mIsShowing)
			{
				object stopRet = Timer.Instance.StopDelay(mDelayId, false);
				ShowFinishDelegate callBack = stopRet as ShowFinishDelegate;
				if(callBack != null)
				{
					callBack(mShowFinishUserData);
				}
			}
			
			if(!IsActive())
			{
				NGUITools.SetActive(mCachedGameObj, true);
			}
			
			label.text = tipText;
			label.UpdateNGUIText();
			
			Vector3 nguiPos = (Vector3)Util.CaculateNguiPos(cam, followTrans, offset, BattleGlobal.nguiScreenHeight);
			// An anchor with negative x grows the bubble rightward from its bottom-left corner.
			// Otherwise the sprite is flipped and grows leftward from the bottom right.
			if(nguiPos.x < 0)
			{
				mDirMode = DirMode.Left;
			}
			else
			{
				mDirMode = DirMode.Right;
			}
			
			switch(mDirMode)
			{
			case DirMode.Left:
				bkg.flip = UIBasicSprite.Flip.Nothing;
				bkg.pivot = UIWidget.Pivot.BottomLeft;
				bkg.cachedTransform.localPosition = Util.zeroVec3 -leftPt.localPosition;
				break;
			case DirMode.Right:
				bkg.flip = UIBasicSprite.Flip.Horizontally;
				bkg.pivot = UIWidget.Pivot.BottomRight;
				bkg.cachedTransform.localPosition = Util.zeroVec3 - rightPt.localPosition;
				break;
			}
			
			Vector2 ts = label.printedSize;
			// The background is the printed text size plus 74 by 63 of padding. For example, 200
			// by 30 text gives a 274 by 93 sprite.
			bkg.SetDimensions(UnityEngine.Mathf.RoundToInt(ts.x) + 74, UnityEngine.Mathf.RoundToInt(ts.y) + 63);
			// Centres the printed text inside the label width, 5 units up from the background
			// centre. x is rounded to whole units.
			mTmpVec3.Set(((float)label.width - ts.x) * 0.5f, 5, 0);
			mTmpVec3 = bkg.localCenter + bkg.cachedTransform.localPosition + mTmpVec3;
			mTmpVec3.x = UnityEngine.Mathf.RoundToInt(mTmpVec3.x);
			label.cachedTransform.localPosition = mTmpVec3;
			
			mCam = cam;
			mFollowTrans = followTrans;
			mOffset = offset;
			
			// clipTip sits 8 units in from the background's right edge and 25 up from its bottom.
			clipTip.localPosition = bkg.localCenter + bkg.cachedTransform.localPosition + new Vector3((float)bkg.width*0.5f - 8, -(float)bkg.height*0.5f+25,0);
			
			mCachedTrans.localPosition = nguiPos;
			mIsShowing = true;
			mIsStretching = true;
			
			mTmpVec3.Set(scaleBeforeStretch, scaleBeforeStretch, 1.0f);
			mCachedTrans.localScale = mTmpVec3;
			Vector3 posOffset = GetPosOffsetFromAjust();
			mCachedTrans.localPosition += posOffset;
			
			// Unscaled time keeps the stretch running when Time.timeScale changes.
			mStretchingStartTime = Time.unscaledTime;
			mShowFinishUserData = showFinishUserData;
			// The finish delegate rides as the timer's userData. onShowFinish gets it from there,
			// and a reshow gets it back from StopDelay.
			mDelayId = Timer.Instance.StartDelay(timeSpan, onShowFinish, del);
		}
		
		private void onShowFinish(object userData)
		{
			RealHide();
			
			ShowFinishDelegate del = userData as ShowFinishDelegate;
			if(del != null)
			{
				del(mShowFinishUserData);
			}
		}
		
		private void RealHide()
		{
			mIsShowing = false;
			mFollowTrans = null;
			
			if(IsActive())
			{
				NGUITools.SetActive(mCachedGameObj, false);
			}
		}
		
		/// <summary>
		/// With callDelegate true, hiding is left to the stopped timer's callback. With false, the
		/// bubble is hidden here and no delegate runs.
		/// </summary>
		public void Hide(bool callDelegate)
		{
			if(mIsShowing)
			{
			Timer.Instance.StopDelay(mDelayId, callDelegate);
			mIsShowing = false;
			
			if(!callDelegate)
			{
				RealHide();
			}
			}
			else
			{
				RealHide();
			}
		}
		
		public bool IsActive()
		{
			return NGUITools.GetActive(mCachedGameObj);
		}
		
		void Update()
		{
			if(mIsShowing)
			{
				// The anchor position is recomputed every frame so the bubble follows its
				// transform.
				Vector3 tmpV2  = (Vector3)Util.CaculateNguiPos(mCam, mFollowTrans, mOffset, BattleGlobal.nguiScreenHeight);
				if(mIsStretching)
				{
					float elapsedTime = Time.unscaledTime - mStretchingStartTime;
						if(elapsedTime < stretchTime)
						{
							float ratio = elapsedTime/stretchTime;
							float scale = scaleBeforeStretch + ratio * mDeltaScaleWhenStretching;
							mTmpVec3.Set(scale, scale, 1.0f);
							mCachedTrans.localScale = mTmpVec3;
						}
						else
						{
							mIsStretching = false;
							mCachedTrans.localScale = Util.oneVec3;
						}
				}
				mCachedTrans.localPosition = tmpV2;
				
				Vector3 posOffset = GetPosOffsetFromAjust();
				mCachedTrans.localPosition += posOffset;
			}
		}
		
		/// <summary>
		/// Returns the shift that keeps the scaled bubble inside bounds: its top no higher than
		/// 320, and its outer edge within half of BattleGlobal.screenNguiWidth. A top at 350 gives
		/// y = -30.
		/// </summary>
		private Vector3 GetPosOffsetFromAjust()
		{
			Vector3 tScale = mCachedTrans.localScale;
			// The background's pivot corner in parent space: its local offset scaled by the
			// current scale, plus the bubble position.
			Vector3 LCornerPos = bkg.cachedTransform.localPosition*tScale.x + mCachedTrans.localPosition;
			float topY = LCornerPos.y + bkg.height * tScale.y;
			
			float leftX = 0;
			float rightX = 0;
			
			switch(mDirMode)
			{
			case DirMode.Left:
				leftX = LCornerPos.x;
				break;
			case DirMode.Right:
				rightX = LCornerPos.x;
				break;
			}
			
			mTmpVec3.Set(0,0,0);
			
			if(topY > 320f)
			{
				mTmpVec3.y = Mathf.RoundToInt(320f - topY);
			}
			
			float halfW = BattleGlobal.screenNguiWidth;
			switch(mDirMode)
			{
			case DirMode.Left:
				if(leftX < -halfW*0.5f)
				{
					mTmpVec3.x = Mathf.RoundToInt(-halfW*0.5f - leftX);
				}
				break;
			case DirMode.Right:
				if(rightX > halfW*0.5f)
				{
					mTmpVec3.x = Mathf.RoundToInt(halfW*0.5f - rightX);
				}
				break;
			}
			return mTmpVec3;
		}
		
	}
}
