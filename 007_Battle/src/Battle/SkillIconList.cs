/*
 * Lays out the first mActiveCount skill icons in a centred row and enlarges one of them to
 * bigScale. MoveToNext moves the highlight to the next active icon, wrapping to the first, by
 * shrinking the old icon and growing the new one over changeTime. While that runs, Update realigns
 * every frame so the row follows the changing widths, and ScaleFinish raises changeToBigFinishDel
 * once both animations end.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Battle
{
	public class SkillIconList : MonoBehaviour
	{
		public delegate void ChangeToBigFinishDelegate();
		public event ChangeToBigFinishDelegate changeToBigFinishDel;
		
		public List<SkillIcon> skillIconList;
		public UIProgressBar angerProgressBar;
		public float bigScale;
		public float changeTime;
		
		
		private int mActiveCount;
		private int mBigIconIdx;
		private bool mIsChanging;
		
		private int mScaleFinishCount;
		
		public void Init()
		{
			foreach(SkillIcon cachedSkillIcon in skillIconList)
			{
				cachedSkillIcon.Init();
			}
			DoReset();
		}
		
		public void SetActive(bool active)
		{
			gameObject.SetActive(active);
		}
		
		/// <summary>
		/// Zero anger hides the bar through its alpha; any other value shows anger as a fraction of
		/// maxAnger.
		/// </summary>
		public void SetAngerProgress(int anger,int maxAnger)
		{
			if(anger == 0)
			{
				angerProgressBar.alpha = 0.0F;
			}
			else
			{
				angerProgressBar.value = (float)anger / (float)maxAnger;
				angerProgressBar.alpha = 1.0F;
			}
		}
		
		void Update()
		{
			if(mIsChanging)
			{				
				Align();
			}
		}
		
		/// <summary>
		/// Example: widths 100, 150 and 100 total 350, so the left edge starts at -175 and the
		/// centres land at -125, 0 and 125.
		/// </summary>
		private void Align()
		{
			float currWidth;
			
			float totalWidth = 0.0F;
			
			for(int i = 0; i < mActiveCount; i++)
			{
				totalWidth += skillIconList[i].GetWidth();
			}
			
			
			float leftWidth = -totalWidth * 0.5F;
			
			for(int i = 0; i < mActiveCount; i++)
			{
				currWidth = skillIconList[i].GetWidth();
				skillIconList[i].SetPosX(leftWidth + currWidth * 0.5F);
				leftWidth += currWidth;
			}
		}
		
		public void DoReset()
		{
			for(int i = 1; i < skillIconList.Count; i++)
			{
				skillIconList[i].SetScale(1.0F);
			}
			mBigIconIdx = -1;
			mIsChanging = false;
			mScaleFinishCount = 0;
		}
		
		
		public void SetActiveCount(int count)
		{
			
			int totalCount = skillIconList.Count;
			
			for(int i = 0; i < count; i++)
			{
				skillIconList[i].SetActive(true);
			}
			
			
			for(int i = count; i < totalCount; i++)
			{
				skillIconList[i].SetActive(false);
			}
			mActiveCount = count;
			Align();
		}
		
		public void SetIconPic(int idx,string iconPic)
		{
			skillIconList[idx].SetIcon(iconPic);
		}
		
		/// <summary>
		/// Counts finished scale animations. A change is complete at two, and MoveToNext presets
		/// the count to one when only the growing icon animates.
		/// </summary>
		private void ScaleFinish(object userData)
		{
			mScaleFinishCount++;
			if(mScaleFinishCount == 2)
			{
				mIsChanging = false;
				mScaleFinishCount = 0;
				Align();
				if(changeToBigFinishDel != null)
				{
					changeToBigFinishDel();
				}
			}
		}
		
		public void SetFirstBigScale()
		{
			if(mActiveCount > 0)
			{
				mBigIconIdx = 0;
				
				skillIconList[0].SetScale(bigScale);
				
				Align();
			}
		}
		
		public void MoveToNext()
		{
			if(mActiveCount == 0)
			{
				return;
			}
			
			// A call during a running change finishes it instantly: every icon snaps back, the
			// next one snaps big, the row is aligned, and the finish event is not raised.
			bool skipFinishedFun;
			if(mIsChanging)
			{
				skipFinishedFun = true;
				mIsChanging = false;
				mScaleFinishCount = 0;
			}
			else
			{
				skipFinishedFun = false;
				mIsChanging = true;
			}
			
			if(mActiveCount > 1 && mBigIconIdx != -1)
			{
				if(skipFinishedFun)
				{
					// SetScale stops an icon's running scale, so none of the running change's scales
					// ends later and counts toward the next change.
					for(int i = 0; i < mActiveCount; i++)
					{
						skillIconList[i].SetScale(1.0F);
					}
				}
				else
				{
					skillIconList[mBigIconIdx].StartScale(1.0F,changeTime,ScaleFinish,null);
				}
			}
			else if(!skipFinishedFun)
			{
				mScaleFinishCount = 1;
			}
		
			// Example: with 3 active icons, index 2 wraps to 0, and the initial -1 also becomes 0.
			mBigIconIdx = (mBigIconIdx + 1) % mActiveCount;
			
			if(skipFinishedFun)
			{
				skillIconList[mBigIconIdx].SetScale(bigScale);
			}
			else
			{
				skillIconList[mBigIconIdx].StartScale(bigScale,changeTime,ScaleFinish,null);
			}
			
			if(skipFinishedFun)
			{
				Align();
			}
		}
	}
}
