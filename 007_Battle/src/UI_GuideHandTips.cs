/*
 * Displays a tutorial hand marker with spawning circles, an optional tip label and a background
 * that can catch input, set up from a GuideSubStep row. The step setters place the hand from
 * HandPosAndSize, shifted by half the UI root size toward the chosen anchor. They also decide how
 * a click ends the step: through OnClick via UICamera's generic event handler, or through
 * OnClickCollider on a sized click box. Both paths hide the object and then run the stored
 * callback. Update spawns circle copies and, while a building name is set, keeps the hand over
 * that building.
 */
using UnityEngine;
using SanGuo.DB;
using System.Collections.Generic;

public class UI_GuideHandTips : MonoBehaviour
{
	public UISprite bgSprite;
	public BoxCollider clickBoxCollider;
	public delegate void VoidClickCallBack();
	private VoidClickCallBack mCallBack = null;
	private bool mUseClick = false;

	public UILabel tipsLabel;
	public GameObject handTips;
	public GameObject handCircleObj;

    public UISprite circleSprite;
    public GameObject smallCircle;

	/// <summary>
	/// Also applied to each circle spawned later in Update, not only to smallCircle.
	/// </summary>
	private bool mShowCircle = true;
    public bool showCircle
    {
        get
        {
            return mShowCircle;
        }

        set
        {
            mShowCircle = value;
            if (null != smallCircle)
            {
                smallCircle.SetActive(value);
            }
        }
    }

	/// <summary>
	/// Seconds since the last circle was spawned.
	/// </summary>
	private float updateTime = 0f;
	/// <summary>
	/// Name of the main-scene doorplate to follow; null or empty stops the following.
	/// </summary>
	private string mBuildName = string.Empty;

	private Vector3 mHandPos = Vector3.zero;

	/// <summary>
	/// Values match GuideSubStep.HandAnchor; every value except CENTER adds half the UI root width
	/// and/or height in that direction.
	/// </summary>
	private enum POSANCHOR
	{
		CENTER = 0,
		LEFT_TOP,
		LEFT_BOTTOM,
		LEFT,
		RIGHT_TOP,
		RIGHT_BOTTOM,
		RIGHT,
		TOP,
		BOTTOM
	}

	public void Update()
	{
		updateTime += Time.deltaTime;
		// Once more than 0.5 s has passed, a new circle copy is added under handCircleObj at scale
		// 0.8.
		if (updateTime > 0.5f)
		{
			updateTime = 0f;

			GameObject circleSpriteItem = NGUITools.AddChild(handCircleObj, circleSprite.gameObject);
			circleSpriteItem.transform.localPosition = Vector3.zero;
			circleSpriteItem.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		    circleSpriteItem.SetActive(showCircle);
		}

		if( !string.IsNullOrEmpty(mBuildName))
		{
			if (Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME))
			{
				MainSceneWnd mainsceneWnd = CALNEREN.Patterns.Facade.Instance.RetrieveMediator(MainSceneWnd.NAME) as MainSceneWnd;
				// Each frame, the hand moves to the world position of the first doorplate whose
				// object name equals mBuildName.
				foreach (Transform tm in mainsceneWnd.mMainSceneWndComp.doorplateUIs)
				{
					if (tm.gameObject.name == mBuildName)
					{
						handCircleObj.transform.position = tm.position;
						break;
					}
				}
			}	
		}
	}

	public void DestroyGameObject(GameObject go)
	{
		if(null != go)
		{
			Destroy(go);
		}
	}
	
	/// <summary>
	/// Runs when UICamera routes a click here as genericEventHandler; it hides the object first and
	/// then invokes the callback.
	/// </summary>
	public void OnClick()
    {
		Debug.Log("UI_GuideHandTips OnClick");
        this.gameObject.SetActive(false);
        if (mCallBack != null)
        {
            mCallBack();
        }
	}

	public void SetNonForceSubGuideStep(GuideSubStep subStep, VoidClickCallBack callback = null)
	{
		mBuildName = null;

		// 注册一个全局的点击响应
		UICamera.genericEventHandler = gameObject;
		// The callback is kept for OnClick, which the global handler triggers.
		mCallBack = callback;

		// The sized click box is not used in this mode; clicks arrive only through the generic
		// handler.
		clickBoxCollider.enabled = false;

		// 如果非强制指引 不需要有碰撞盒
		if(subStep.Force != 1)
		{
			// A forced step (Force == 1) turns the background collider on so that the background
			// catches clicks; any other value lets them pass.
			bgSprite.gameObject.GetComponent<BoxCollider>().enabled = false;
		}
		else
		{
			bgSprite.gameObject.GetComponent<BoxCollider>().enabled = true;
		}

		if(subStep.ShowBG == 1)
		{
			// ShowBG 1 shows the background fully; otherwise alpha 0.01 leaves it nearly invisible
			// while it stays present.
			bgSprite.alpha = 1f;
		}
		else
		{
			bgSprite.alpha = 0.01f;
		}

		if(null  != subStep.Tips && subStep.Tips.Count > 0)
		{
			handTips.SetActive(true);
			tipsLabel.text = Game.GetLanguageByKey(subStep.Tips[0]);
		}
		else
		{
			handTips.SetActive(false);
		}

		List<float> temp = new List<float>();
		CommonFunc.StringSplitListValue<float>(subStep.HandPosAndSize, temp, ',');
		// Exactly four comma-separated numbers are required, and only x and y are used here.
		// Example: root 1280x720, LEFT_TOP and "100,-50,80,80" give (100 - 640, -50 + 360) =
		// (-540, 310).
		if(temp.Count == 4)
		{
			Vector2 localPos = new Vector2(0, 0);
			Vector2 posOffset = Vector2.zero;
			localPos = new Vector2(temp[0], temp[1]);
			Vector2 screenSize = Game.GetUIManager().GetUIRootSize();
			switch (subStep.HandAnchor)
			{
				case (int)POSANCHOR.CENTER:
					break;
				case (int)POSANCHOR.LEFT_TOP:
					posOffset = new Vector2(-screenSize.x / 2.0f, screenSize.y / 2.0f);
					break;
				case (int)POSANCHOR.LEFT_BOTTOM:
					posOffset = new Vector2(-screenSize.x / 2.0f, -screenSize.y / 2.0f);
					break;
				case (int)POSANCHOR.LEFT:
					posOffset = new Vector2(-screenSize.x / 2.0f, 0);
					break;
				case (int)POSANCHOR.RIGHT_TOP:
					posOffset = new Vector2(screenSize.x / 2.0f, screenSize.y / 2.0f);
					break;
				case (int)POSANCHOR.RIGHT_BOTTOM:
					posOffset = new Vector2(screenSize.x / 2.0f, -screenSize.y / 2.0f);
					break;
				case (int)POSANCHOR.RIGHT:
					posOffset = new Vector2(screenSize.x / 2.0f, 0);
					break;
				case (int)POSANCHOR.TOP:
					posOffset = new Vector2(0, screenSize.y / 2.0f);
					break;
				case (int)POSANCHOR.BOTTOM:
					posOffset = new Vector2(0, -screenSize.y / 2.0f);
					break;
				default:
					break;
			}
			localPos = localPos + posOffset;
			handCircleObj.transform.localPosition = localPos;
		}
		
		
		
		// The tip stays visible only with at least one tip key and a TipsPos of at least two
		// numbers; this overrides the earlier activation.
		if(null != subStep.Tips && subStep.Tips.Count > 0 && !string.IsNullOrEmpty(subStep.TipsPos))
		{
			List<float> tipValues = new List<float>();
			CommonFunc.StringSplitListValue<float>(subStep.TipsPos, tipValues, ',');
			if(tipValues.Count >= 2)
			{
				handTips.SetActive(true);
				handTips.transform.localPosition = new Vector3(tipValues[0], tipValues[1], 0);
			}
			else
			{
				handTips.SetActive(false);
			}
		}
		else
		{
			handTips.SetActive(false);
		}
	}

	public void SetFollowBuildName(string buildName)
	{
		mBuildName = buildName;
	}

	public void SetMainSceneFightHand()
	{
		// Stops the following, turns both colliders off, makes the background nearly invisible and
		// hides the tip; the callback and the generic handler are left unchanged.
		mBuildName = null;
		bgSprite.gameObject.GetComponent<BoxCollider>().enabled = false;
		bgSprite.alpha = 0.01f;

		handTips.SetActive(false);

		clickBoxCollider.enabled = false;
	} 

	public void SetSubGuideStep(GuideSubStep subStep, bool useFixPos, Vector3 fixPos, bool useClick = false, VoidClickCallBack callBack = null)
    {
		mBuildName = null;
        mUseClick = useClick;
        mCallBack = null;

        // Force == 1 enables the background collider so that it catches clicks; any other value
        // lets them pass.
        if (subStep.Force != 1)
        {
            bgSprite.gameObject.GetComponent<BoxCollider>().enabled = false;
        }
        else
        {
            bgSprite.gameObject.GetComponent<BoxCollider>().enabled = true;
        }

        // 如果是非强制指引 切 不需要使用callBack的 就用UICamera的genericEventHandler去处理
        if ((subStep.Force != 1) && (!useClick))
        {
            // 注册一个全局的点击响应
            UICamera.genericEventHandler = gameObject;
        }
        else
        {
            // 如果是强制引导或者是要用callBack 得把原来UICamera的genericEventHandler清除
            UICamera.genericEventHandler = null;
        }

		if(subStep.ShowBG == 1)
		{
			bgSprite.alpha = 1f;
		}
		else
		{
			bgSprite.alpha = 0.01f;
		}

		if (null != subStep.Tips && subStep.Tips.Count > 0)
		{
			handTips.SetActive(true);
			tipsLabel.text = Game.GetLanguageByKey(subStep.Tips[0]);
		}
		else
		{
			handTips.SetActive(false);
		}

		List<float> handPosAndSize = new List<float>();
		CommonFunc.StringSplitListValue<float>(subStep.HandPosAndSize, handPosAndSize, ',');
		// With any count other than four, no position, click box or callback is set, so a useClick
		// step then has no callback.
		if (handPosAndSize.Count == 4)
		{
			Vector2 colliderSize = new Vector2(handPosAndSize[2], handPosAndSize[3]);
			// The callback is stored only here; it is cleared above, so when useClick is false no
			// callback from an earlier call remains.
			if (mUseClick)
			{
				// The width and height from the last two values size the click box that calls
				// OnClickCollider.
				clickBoxCollider.size = colliderSize;
				mCallBack = callBack;
				clickBoxCollider.enabled = true;
				UIEventListener.Get(clickBoxCollider.gameObject).onClick = OnClickCollider;
			}
			else
			{
				clickBoxCollider.enabled = false;
			}
			Vector2 localPos = new Vector2(0, 0);
			Vector2 posOffset = Vector2.zero;
			localPos = new Vector2(handPosAndSize[0], handPosAndSize[1]);
			// mHandPos keeps the raw configured position, before fixPos and the anchor offset are
			// added.
			mHandPos = new Vector3(handPosAndSize[0], handPosAndSize[1], 0);
		    if (useFixPos)
		    {
                // fixPos is added before the anchor offset: fixPos (10,20) with a raw position of
                // (100,-50) and CENTER gives (110,-30).
                localPos = new Vector2(fixPos.x + localPos.x, fixPos.y + localPos.y);
		    }

			Vector2 screenSize = Game.GetUIManager().GetUIRootSize();
			switch (subStep.HandAnchor)
			{
				case (int)POSANCHOR.CENTER:
					break;
				case (int)POSANCHOR.LEFT_TOP:
					posOffset = new Vector2(-screenSize.x / 2.0f, screenSize.y / 2.0f);
					break;
				case (int)POSANCHOR.LEFT_BOTTOM:
					posOffset = new Vector2(-screenSize.x / 2.0f, -screenSize.y / 2.0f);
					break;
				case (int)POSANCHOR.LEFT:
					posOffset = new Vector2(-screenSize.x / 2.0f, 0);
					break;
				case (int)POSANCHOR.RIGHT_TOP:
					posOffset = new Vector2(screenSize.x / 2.0f, screenSize.y / 2.0f);
					break;
				case (int)POSANCHOR.RIGHT_BOTTOM:
					posOffset = new Vector2(screenSize.x / 2.0f, -screenSize.y / 2.0f);
					break;
				case (int)POSANCHOR.RIGHT:
					posOffset = new Vector2(screenSize.x / 2.0f, 0);
					break;
				case (int)POSANCHOR.TOP:
					posOffset = new Vector2(0, screenSize.y / 2.0f);
					break;
				case (int)POSANCHOR.BOTTOM:
					posOffset = new Vector2(0, -screenSize.y / 2.0f);
					break;
				default:
					break;
			}
			localPos = localPos + posOffset;
			handCircleObj.transform.localPosition = localPos;
		}

		
		if (null != subStep.Tips && subStep.Tips.Count > 0 && !string.IsNullOrEmpty(subStep.TipsPos))
		{
			List<float> tipValues = new List<float>();
			CommonFunc.StringSplitListValue<float>(subStep.TipsPos, tipValues, ',');
			if (tipValues.Count >= 2)
			{
				handTips.SetActive(true);
				handTips.transform.localPosition = new Vector3(tipValues[0], tipValues[1], 0);
			}
			else
			{
				handTips.SetActive(false);
			}
		}
		else
		{
			handTips.SetActive(false);
		}
        
    }

	/// <summary>
	/// Hides the guide and runs the callback that SetSubGuideStep stored when useClick was true.
	/// </summary>
	public void OnClickCollider(GameObject go)
	{
		gameObject.SetActive(false);
		if(mCallBack != null)
		{
			mCallBack();
		}
	}
}
