/*
 * Draws one treasure box on the chapter map and opens the shared reward window when the box is
 * clicked. The box is either a per-scene bonus box (ShowSceneBox) or a chapter box unlocked at a
 * star count (ShowPrizeBox). Each Show method records its kind in isSceneBox and keeps the data
 * the window will need. It then picks the icon sprite, tint, background and a looping shake from
 * the box state and the PVEProxy's chapterAndSceneBoxs set. A click is wired to this GameObject,
 * not to openBoxBtn, so one of the Show methods must run before the box responds. On the scene
 * path the window also receives this component, so it can redraw the box after a claim.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using SanGuo.DB;
using CALNEREN.Patterns;

public class ChapterPointBoxComponent : MonoBehaviour
{
	public UIButton openBoxBtn;
	public UILabel starCount;
	public GameObject mBoxRewardWnd;
    public UISprite boxBGSprite;
	/// <summary>
	/// Items of the drop box being shown. Both Show methods fill it, but only the scene path passes
	/// it on to the window.
	/// </summary>
	private List<IDCount> mReward;
    private PVEProxy.ChapterPrizeBox mBoxInfo;

    private PVEProxy.ChapterScene mScene;
    /// <summary>
    /// Set by whichever Show method ran last, and read on click to choose which window call to
    /// make.
    /// </summary>
    private bool isSceneBox;

	// Use this for initialization
	void Start ()
	{
	
	}

    /// <summary>
    /// The window is activated before it is filled, so its OnEnable runs first and registers its
    /// back-key close. On the prize path the window gets only mBoxInfo and reads the items from
    /// boxInfo.box itself.
    /// </summary>
    public void OnClickOpenBoxBtn(GameObject obj)
    {
		Game.GetAudioManager().PlayUIAudio(1001);
        mBoxRewardWnd.SetActive(true);
        if (isSceneBox)
        {
            mBoxRewardWnd.GetComponent<ChapterPointBoxWndComponent>().ShowSceneReward(mScene, mReward, this);
        }
        else
        {
            mBoxRewardWnd.GetComponent<ChapterPointBoxWndComponent>().ShowReward(mBoxInfo);
        }                
    }

    /// <summary>
    /// boxRewardWnd is optional because the reward window calls this again with only the scene to
    /// refresh the icon after a claim, which keeps the current window reference.
    /// </summary>
    public void ShowSceneBox(PVEProxy.ChapterScene scene, GameObject boxRewardWnd = null)
    {
        if (boxRewardWnd != null)
        {
            mBoxRewardWnd = boxRewardWnd;
        }
        isSceneBox = true;
        mScene = scene;
        // An ExBox of 0 means the scene has no bonus box, and the button is hidden instead.
        if (mScene.scene.ExBox != 0)
        {            
            openBoxBtn.gameObject.SetActive(true);
            Dropbox db = DBStore.instance.getDropbox(mScene.scene.ExBox);
            // An ExBox id that DBStore does not know hides this whole box object, even though the
            // button was just enabled.
            if (db == null)
            {
                gameObject.SetActive(false);
                return;
            }
            mReward = db.Items;
            UISprite iconSprite = (openBoxBtn.transform.FindChild("bigpointIcon")).GetComponent<UISprite>();
            if (iconSprite != null)
            {
                // Any shake left over from an earlier call is removed and the rotation is zeroed,
                // so repeated calls do not stack tweens or leave the icon tilted.
                iTween oldTween = iconSprite.gameObject.GetComponent<iTween>();
                if (oldTween != null)
                {
                    GameObject.Destroy(oldTween);
                }
                iconSprite.transform.localEulerAngles = new Vector3(0, 0, 0);
                PVEProxy pveProxy = Facade.Instance.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
                // Example: curStar 0 gives type 0. curStar 3 with ExBox still in
                // chapterAndSceneBoxs gives type 1. curStar 3 with ExBox already removed gives
                // type 2. ChapterPointBoxWndComponent.ShowSceneReward repeats this rule.
                int type = 0;   //0:灰 1:亮2:开
                if (scene.curStar != 0)
                {
                    if (pveProxy.chapterAndSceneBoxs.Contains((uint)mScene.scene.ExBox))
                    {
                        type = 1;
                    }
                    else
                    {
                        type = 2;
                    }
                }
                switch (type)
                {
                    case 0:
                        {
							iconSprite.spriteName = "SG_UI_ACustomsPass_BOX3_H";
                            if (boxBGSprite != null)
                            {
                                boxBGSprite.gameObject.SetActive(false);
                            }
                            // Type 0 keeps the same sprite as type 1 but tints it fully black.
                            iconSprite.color = new Color(0f, 0f, 0f, 1.0f);
                            break;
                        }
                    case 1:
                        {
							iconSprite.spriteName = "SG_UI_ACustomsPass_BOX3_H";
                            Hashtable ht1 = new Hashtable();
                            // The icon rocks up to 15 degrees around z for 0.4 s after a 0.8 s
                            // delay, in a loop. OnFinishShake on this object receives the icon and
                            // zeroes its rotation when iTween reports completion.
                            ht1.Add("amount", new Vector3(0f, 0f, 15f));
                            ht1.Add("time", 0.4f);
                            ht1.Add("delay", 0.8f);
                            ht1.Add("oncomplete", "OnFinishShake");
                            ht1.Add("oncompletetarget", gameObject);
                            ht1.Add("oncompleteparams", iconSprite.gameObject);
                            ht1.Add("looptype", iTween.LoopType.loop);
                            iTween.ShakeRotation(iconSprite.gameObject, ht1);
                            if (boxBGSprite != null)
                            {
                                // The background sprite is shown only for the shaking state; the
                                // other states hide it.
                                boxBGSprite.gameObject.SetActive(true);
                            }
                            iconSprite.color = new Color(1f, 1f, 1f, 1.0f);
                            break;
                        }
                    case 2:
                        {
							iconSprite.spriteName = "SG_UI_ACustomsPass_BOX3_K";
                            if (boxBGSprite != null)
                            {
                                boxBGSprite.gameObject.SetActive(false);
                            }
                            iconSprite.color = new Color(1f, 1f, 1f, 1.0f);
                            break;
                        }
                }
                // Width and height are reset to the native size of whichever atlas sprite was just
                // chosen.
                iconSprite.width = iconSprite.GetAtlasSprite().width;
                iconSprite.height = iconSprite.GetAtlasSprite().height;
            }
            // The click is bound only when the scene has a bonus box; the no-box branch leaves the
            // handler as it was.
            UIEventListener.Get(gameObject).onClick = OnClickOpenBoxBtn;
        }
        else
        {
            openBoxBtn.gameObject.SetActive(false);
        }
    }

	/// <summary>
	/// Unlike ShowSceneBox, this always replaces mBoxRewardWnd with the passed window.
	/// </summary>
	public void ShowPrizeBox(PVEProxy.ChapterPrizeBox boxInfo, GameObject boxRewardWnd)
    {        
        isSceneBox = false;
		mBoxRewardWnd = boxRewardWnd;
        mBoxInfo = boxInfo;

		// A prize entry with no drop box hides the button and binds no click.
		if (boxInfo.box != null)
		{			
			openBoxBtn.gameObject.SetActive (true);
			mReward = boxInfo.box.Items;
			// Shows the star count needed to unlock this box.
			starCount.text = boxInfo.needStar.ToString ();
			UISprite iconSprite = (openBoxBtn.transform.FindChild ("Background")).GetComponent<UISprite> ();
			if (iconSprite != null) {
				iTween oldTween = iconSprite.gameObject.GetComponent<iTween> ();
				if (oldTween != null) {
					GameObject.Destroy (oldTween);
				}
				iconSprite.transform.localEulerAngles = new Vector3 (0, 0, 0);
                PVEProxy pveProxy = Facade.Instance.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
                // An OPEN box whose drop box id is not in chapterAndSceneBoxs is changed to PASS
                // on the shared boxInfo object. The window later reads the same object, so it
                // shows the box as claimed too.
                if (boxInfo.openSate == PVEProxy.ChapterPrizeBox.OpenSate.OPEN && !pveProxy.chapterAndSceneBoxs.Contains((uint)boxInfo.box.DropboxID))
                {
                    boxInfo.openSate = PVEProxy.ChapterPrizeBox.OpenSate.PASS;
                }

                bool canLoot = false;
                // Difficulty type 2 uses the star thresholds 15/25/40; any other difficulty uses
                // 10/15/25. Example: needStar 25 picks BOX2 on difficulty 2 and BOX3 otherwise.
                if (pveProxy.curDifficultyType == 2)
                {
                    canLoot = true;
                }
				switch (boxInfo.openSate) {
				case PVEProxy.ChapterPrizeBox.OpenSate.CLOSE:
						{
                            if (canLoot)
                            {
                                // A needStar that is not in the table leaves spriteName unchanged
                                // from before.
                                switch (boxInfo.needStar)
                                {
                                    case 15:
                                        iconSprite.spriteName = "SG_UI_ACustomsPass_BOX1_H";
                                        break;
                                    case 25:
                                        iconSprite.spriteName = "SG_UI_ACustomsPass_BOX2_H";
                                        break;
                                    case 40:
                                        iconSprite.spriteName = "SG_UI_ACustomsPass_BOX3_H";
                                        break;
                                }
                            }
                            else
                            {
                                switch (boxInfo.needStar)
                                {
                                    case 10:
                                        iconSprite.spriteName = "SG_UI_ACustomsPass_BOX1_H";
                                        break;
                                    case 15:
                                        iconSprite.spriteName = "SG_UI_ACustomsPass_BOX2_H";
                                        break;
                                    case 25:
                                        iconSprite.spriteName = "SG_UI_ACustomsPass_BOX3_H";
                                        break;
                                }
                            }
                            if (boxBGSprite != null)
                            {
                                boxBGSprite.gameObject.SetActive(false);
                            }
							break;
						}
				// The OPEN state uses the same sprites as CLOSE, but adds the looping shake and
				// the background.
				case PVEProxy.ChapterPrizeBox.OpenSate.OPEN:
						{
                            if (canLoot)
                            {
                                switch (boxInfo.needStar)
                                {
                                    case 15:
                                        iconSprite.spriteName = "SG_UI_ACustomsPass_BOX1_H";
                                        break;
                                    case 25:
                                        iconSprite.spriteName = "SG_UI_ACustomsPass_BOX2_H";
                                        break;
                                    case 40:
                                        iconSprite.spriteName = "SG_UI_ACustomsPass_BOX3_H";
                                        break;
                                }
                            }
                            else
                            {
                                switch (boxInfo.needStar)
                                {
                                    case 10:
                                        iconSprite.spriteName = "SG_UI_ACustomsPass_BOX1_H";
                                        break;
                                    case 15:
                                        iconSprite.spriteName = "SG_UI_ACustomsPass_BOX2_H";
                                        break;
                                    case 25:
                                        iconSprite.spriteName = "SG_UI_ACustomsPass_BOX3_H";
                                        break;
                                }
                            }

							// Same shake settings as the scene box: 15 degrees on z, 0.4 s, 0.8 s
							// delay, looping, and reset through OnFinishShake.
							Hashtable ht1 = new Hashtable();
							ht1.Add ("amount", new Vector3 (0, 0, 15));
							ht1.Add ("time", 0.4f);
							ht1.Add ("delay", 0.8f);
							ht1.Add ("oncomplete", "OnFinishShake");
							ht1.Add ("oncompletetarget", gameObject);
							ht1.Add ("oncompleteparams", iconSprite.gameObject);
							ht1.Add ("looptype", iTween.LoopType.loop);
							iTween.ShakeRotation (iconSprite.gameObject, ht1);
                            if (boxBGSprite != null)
                            {
                                boxBGSprite.gameObject.SetActive(true);
                            }
							break;
						}
				// The PASS state uses the matching K sprites and hides the background.
				case PVEProxy.ChapterPrizeBox.OpenSate.PASS:
						{                            
                            if (canLoot)
                            {
                                switch (boxInfo.needStar)
                                {
                                    case 15:
                                        iconSprite.spriteName = "SG_UI_ACustomsPass_BOX1_K";
                                        break;
                                    case 25:
                                        iconSprite.spriteName = "SG_UI_ACustomsPass_BOX2_K";
                                        break;
                                    case 40:
                                        iconSprite.spriteName = "SG_UI_ACustomsPass_BOX3_K";
                                        break;
                                }
                            }
                            else
                            {
                                switch (boxInfo.needStar)
                                {
                                    case 10:
                                        iconSprite.spriteName = "SG_UI_ACustomsPass_BOX1_K";
                                        break;
                                    case 15:
                                        iconSprite.spriteName = "SG_UI_ACustomsPass_BOX2_K";
                                        break;
                                    case 25:
                                        iconSprite.spriteName = "SG_UI_ACustomsPass_BOX3_K";
                                        break;
                                }
                            }
                            if (boxBGSprite != null)
                            {
                                boxBGSprite.gameObject.SetActive(false);
                            }
							break;
						}
				}
				iconSprite.width = iconSprite.GetAtlasSprite ().width;
				iconSprite.height = iconSprite.GetAtlasSprite ().height;
			}		
            // The click goes on this GameObject, so the whole box area opens the window.
            UIEventListener.Get(gameObject).onClick = OnClickOpenBoxBtn;
		} 
		else
		{
			openBoxBtn.gameObject.SetActive (false);
		}
	}

    /// <summary>
    /// Called by name as the iTween oncomplete target. go is the icon passed through
    /// oncompleteparams, and its rotation is zeroed.
    /// </summary>
    public void OnFinishShake(GameObject go)
    {
        go.transform.localEulerAngles = new Vector3(0, 0, 0);
    }
}
