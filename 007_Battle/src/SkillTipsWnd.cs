/*
 * Confirmation popup for a skill action. ShowTips sets the text, stores a gift id and pushes a
 * back-key handler that acts as Cancel. Either button plays a UI sound, pops that handler and
 * hides the popup, and OK also sends the skill request for the stored gift id.
 */
using UnityEngine;

public class SkillTipsWnd : MonoBehaviour 
{		
			public UILabel			contentLab	= null;
			public GameObject		cancelBtn   = null;
			public GameObject		sureBtn		= null;
			
			private int				giftID		= 0;
	
			// Use this for initialization
			void Start () 
			{
					UIEventListener.Get(cancelBtn).onClick = OnClickCancel;
					UIEventListener.Get(sureBtn).onClick   = OnClickSure;
			}
			
			public void ShowTips(string content, int clickgiftID)
			{
				Game.Instance().PushKeyPressedCallBack(delegate() {OnClickCancel(null);});	
				giftID = clickgiftID;
				contentLab.text = content;
			}
			
			
			void OnClickCancel(GameObject obj)
			{	
				Game.Instance().PopKeyPressedCallBack();
				Game.GetAudioManager().PlayUIAudio(1001,0);
				this.gameObject.SetActive(false);
			}
			
			void OnClickSure(GameObject obj)
			{
				Game.GetAudioManager().PlayUIAudio(1001,0);
				SkillTreeProxy 	STproxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(SkillTreeProxy.NAME) as SkillTreeProxy;
				// OK pops the back-key handler that ShowTips pushed, then hides the popup.
				Game.Instance().PopKeyPressedCallBack();
				STproxy.SendReqRoleSkills(giftID);
				this.gameObject.SetActive(false);
			}

}
