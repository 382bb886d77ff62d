/*
 * Draws a battle progress bar. Init places one monster icon per battle except the last between the
 * start and end points, puts the boss icon on the end point and splits the slider into equal
 * steps. StartMoveToNext then tweens the slider forward one step at a time. Init must run first,
 * because it sets the step size.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Battle
{
	public class BattleProgressUI : MonoBehaviour
	{
		public Transform startPtTrans;
		public Transform endPtTrans;
		public Transform headIconTrans;
		
		public GameObject monsterIconGameObj;
		public Transform bossIconTrans;
		
		public UISlider m_process;
		
		private List<GameObject> mMonsterIconTransList = new List<GameObject>();
		
		private int mMonsterIconCount;
		
		//每次砍一块进度条的值
		private float m_cutDownValue;
		
		private float mGap;
		
		private GameObject mCachedGameobj;
		
		private bool mInited;
		
		private void Awake()
		{
			mCachedGameobj = gameObject;
		}
		
		public GameObject cachedGameobj 
		{
			get { return mCachedGameobj; }
		}
		
		/// <summary>
		/// Returns at once while mInited is set, and Restore clears it. Example: battleCount 4 over
		/// a distance of 300 gives 3 icons and a gap of 75, so the icons sit at start x +75, +150
		/// and +225, and each step is 0.25.
		/// </summary>
		public void Init(int battleCount)
		{
			if(mInited)
			{
				return;
			}
			
			mMonsterIconCount = battleCount - 1;
			
			mGap = (Vector3.Distance(endPtTrans.localPosition, startPtTrans.localPosition)) / (mMonsterIconCount + 1);
			
			CommonDefine.ClearList(mMonsterIconTransList);
			
			m_process.value = 0;
			
			if (battleCount != 0)
				m_cutDownValue = 1.0f / battleCount;
		
		
			
			GameObject cachedObject;
			Transform cachedTransform;
			Vector3 tmpPos = startPtTrans.localPosition;
			
			for(int i = 0; i < mMonsterIconCount; i++)
			{
				cachedObject = Instantiate(monsterIconGameObj) as GameObject;
				cachedObject.SetActive(true);
				cachedTransform = cachedObject.transform;
				cachedTransform.parent = monsterIconGameObj.transform.parent;
				cachedTransform.localScale = Vector3.one;
				
				// Only x advances, so icons keep the start point's y and z even though the gap
				// comes from the full 3D distance.
				tmpPos.x += mGap;
				
				cachedTransform.localPosition = tmpPos;
				
				mMonsterIconTransList.Add(cachedObject);
			}
			
			bossIconTrans.localPosition = endPtTrans.localPosition;
		}
		
		public void SetActive(bool active)
		{
			gameObject.SetActive(active);
		}
		
		public void Restore()
		{
			mInited = false;
		}
		
		public void StartMoveToNext(float moveTime)
		{
			float desValue = m_process.value + m_cutDownValue;
			// Tweens from the slider's current value. iTween sends each intermediate value to
			// moveHeadIcon by name, so that method must keep its name.
			iTween.ValueTo(gameObject,iTween.Hash(
			                                      "from", m_process.value,
			                                      "to",desValue,
			                                      "time",moveTime,
			                                      "onupdate","moveHeadIcon"
			                                      ));
		}
		
		void moveHeadIcon(float val)
		{
			m_process.value = val;
		}
	}
}
