/*
 * Shows explanation text held on the shared CampProxy. Start wires the back key and every collider
 * click, then InitData fills the description from mShowTexts, turning literal "\n" sequences into
 * line breaks. The tip comes from mShowTips, or a default language string when that is null. Both
 * close paths pop the back-key callback and clear the two proxy strings.
 */
using System;
using UnityEngine;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using CALNEREN.Core;
using SanGuo.Protocol;

public class HRSceneExplanationWndComponent: MonoBehaviour 
{
	private CampProxy proxy = Facade.Instance.RetrieveProxy (CampProxy.NAME) as CampProxy;

	void Start()
	{
		Game.Instance().PushKeyPressedCallBack(()=>{DealClickUIButtonAndr();});
		
		BoxCollider[] btns=gameObject.GetComponentsInChildren<BoxCollider>(true);
		foreach(BoxCollider bBtn in btns)
		{
			UIEventListener @event = UIEventListener.Get(bBtn.gameObject);
			@event.onClick = DealClickUIButton; 
		}
		InitData ();
			
	}
	
	void Update () 
	{
	}
	
	public void InitData()
	{
		UILabel describe = PublicFunction.GetComponentByLocalPath<UILabel>(gameObject,"PanelShow/LabelText");
		UILabel tips = PublicFunction.GetComponentByLocalPath<UILabel>(gameObject,"LabelTip");
		if (proxy.mShowTips != null) {
			tips.text = proxy.mShowTips;
		}else
			tips.text = Game.GetLanguageByKey("TrialUI00000011");
		// mShowTexts must be set before Start runs, since Replace is called on it without a null
		// check.
		describe.text = proxy.mShowTexts.Replace ("\\n","\n");
		
	}
	
	
	private void DealClickUIButtonAndr()
	{
		Game.Instance().PopKeyPressedCallBack();
		Game.GetAudioManager().PlayUIAudio(700007);
		Game.GetUIManager().CloseWnd(PlayerExplanationWnd.NAME, false);
		proxy.mShowTips = null;
		proxy.mShowTexts = null;
	}
	
	private void DealClickUIButton(GameObject clickBtn)
	{
		if(clickBtn.name.Equals("Close"))
		{
			Game.Instance().PopKeyPressedCallBack();
			Game.GetAudioManager().PlayUIAudio(700007);
			Game.GetUIManager().CloseWnd(PlayerExplanationWnd.NAME, false);
			proxy.mShowTips = null;
			proxy.mShowTexts = null;
		}

	}
}
