/*
 * A single text tip. ShowContent sets the message and grows the background to fit. When the
 * fade-out tween finishes, the object destroys itself and tells the owning ErrorCodeWndComponent
 * to drop the message.
 */
using UnityEngine;

public class TextTipsComponent : MonoBehaviour {
    /// <summary>
    /// 提示内容
    /// </summary>
    public UILabel contentLabel;
    /// <summary>
    /// 提示背景
    /// </summary>
    public UISprite bgSprite;

    private ErrorCodeWndComponent mErrorCodeWndComp;

    public TweenAlpha fadeOut;

    private string mContent = string.Empty;

	// Use this for initialization
	void Start () {
        if (fadeOut != null)
        {
            // Registered once in Start, so TweenAlphaFinished runs when the fade completes.
            fadeOut.AddOnFinished(TweenAlphaFinished);
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void ShowContent(string text, ErrorCodeWndComponent errorCodeWndComp = null)
    {
        UnityEngine.Debug.LogWarning("ShowContent --> " + text);
        mErrorCodeWndComp = errorCodeWndComp;
        mContent = text;
        if (contentLabel != null)
        {
            contentLabel.text = text;
            if (bgSprite != null)
            {
                // Growth is relative: a label height of 50 adds 30, and a second call adds again.
                bgSprite.height += contentLabel.height - 20;
            }
        }
    }

    public void TweenAlphaFinished()
    {
        GameObject.DestroyImmediate(gameObject);

        // Without an owner passed to ShowContent, nothing is removed after destruction.
        if (mErrorCodeWndComp != null)
        {
            mErrorCodeWndComp.RemovePopText(mContent);

            mErrorCodeWndComp.tempTextTipsObj = null;
        }
    }
}
