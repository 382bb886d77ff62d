/*
 * Plays a show-then-idle tip window that closes itself after a timed count, or when its "Sprite"
 * collider is clicked after a short delay.
 */
using System;
using UnityEngine;

public class HRSceneShopSpecialTipWndComponent : MonoBehaviour
{
    public Animation manimation;

    private int mTimeLess;

    void Start ()
    {
		BoxCollider[] clickables = gameObject.GetComponentsInChildren<BoxCollider>(true);
		foreach(BoxCollider each in clickables) {
			UIEventListener UIListener = UIEventListener.Get(each.gameObject);
			UIListener.onClick = DealClickUIButton;
		}

	    // The first tick runs immediately and then one runs each second, so mTimeLess reaches 7
	    // and the window closes at about six seconds.
	    InvokeRepeating("fiveSecondRun", 0, 1);

	    manimation.Play("ShowPose");
		manimation.PlayQueued("Idle");
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    private void fiveSecondRun() 
    {
        mTimeLess++;
        if (mTimeLess > 6)
        {
            Game.GetUIManager().CloseWnd(PlayerShopSpecialTipWnd.NAME);
        }
    }


	private void DealClickUIButton(GameObject clickBtn) 
    {
		// mTimeLess passes 2 on the tick at about two seconds, so clicks before then are ignored.
		if(clickBtn.name.Equals("Sprite") && mTimeLess>2) {
			Game.GetAudioManager().PlayUIAudio(700007);
			Game.GetUIManager().CloseWnd(PlayerShopSpecialTipWnd.NAME);
		}
	}
}
