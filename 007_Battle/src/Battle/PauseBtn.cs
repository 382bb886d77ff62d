/*
 * Pause button wired in Start. A click plays a UI sound and raises pauseEvent without hiding the
 * button. SetActive changes the cached GameObject only when its state differs.
 */
using UnityEngine;

namespace Battle
{
	public class PauseBtn : MonoBehaviour
	{
		
		public delegate void PauseDelegate();
		public event PauseDelegate pauseEvent;
		
		public UIEventListener pauseBtnEvtListener;
		
		private GameObject mCachedGameobj;
		
		private void Awake()
		{
			mCachedGameobj = gameObject;
		}
		
		void Start()
		{
			pauseBtnEvtListener.onClick = onPauseBtnClick;	
		}
		
		void onPauseBtnClick(GameObject go)
		{
			Game.GetAudioManager().PlayUIAudio(1001, 0f);
			if(pauseEvent != null)
			{
				pauseEvent();	
			}
		}
		
		public void SetActive(bool active)
		{
			if(mCachedGameobj.activeSelf != active)
			{
				mCachedGameobj.SetActive(active);
			}
		}
	}
}
