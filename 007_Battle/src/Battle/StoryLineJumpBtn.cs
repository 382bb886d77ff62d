/*
 * Story skip button: a click routed through jumpBtnEvtListener hides the button, plays a UI sound,
 * then raises jumpEvent if it has subscribers.
 */
using UnityEngine;

namespace Battle
{
	public class StoryLineJumpBtn : MonoBehaviour
	{
	
		public delegate void StoryLineJumpDelegate();
		public event StoryLineJumpDelegate jumpEvent;
	
		public UIEventListener jumpBtnEvtListener;
	
		void Start()
		{
			jumpBtnEvtListener.onClick = onJumpBtnClick;
		}
	
		void onJumpBtnClick(GameObject go)
		{
			SetActive(false);
			Game.GetAudioManager().PlayUIAudio(1001, 0f);
			if(jumpEvent != null)
			{
				jumpEvent();
			}
		}
		
		public void SetActive(bool active)
		{
			gameObject.SetActive(active);
		}
	}
}
