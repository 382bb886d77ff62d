/*
 * Shows a sequence of localized tip texts one at a time, advancing on each background click; after
 * the last one it runs an optional callback and hides.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_GuideBottomTips : MonoBehaviour
{
	public UISprite bgSprite;
	public UILabel tipContent;

	public delegate void ClickBGSpriteCallBack();
	private ClickBGSpriteCallBack mCallBack = null;
	private List<string> mLanKeys = null;
	private int curTextIndex = 0;

	public void SetContent(List<string> lanKeys, ClickBGSpriteCallBack callBack = null, bool force = false)
	{
		mLanKeys = lanKeys;
		curTextIndex = 0;
		if (null != tipContent)
		{
			// Throws when lanKeys is empty, since index 0 is read.
			tipContent.text = Game.GetLanguageByKey(mLanKeys[curTextIndex]);
		}

		if( null != bgSprite)
		{
			if(force)
			{
				bgSprite.alpha = 1f;
			}
			else
			{
				bgSprite.alpha = 0.01f;
			}
			UIEventListener.Get(bgSprite.gameObject).onClick = OnClickBGSprite;
		}
		mCallBack = callBack;
	}

	public void OnClickBGSprite(GameObject go)
	{
		// Example with three keys: the first two clicks show keys 1 and 2, and the third runs the
		// callback and hides the panel.
		curTextIndex++;
		if (curTextIndex < mLanKeys.Count)
		{
			tipContent.text = Game.GetLanguageByKey(mLanKeys[curTextIndex]);
		}
		else
		{
			if(mCallBack != null)
			{
				mCallBack();
			}

			gameObject.SetActive(false);
		}
	}
}
