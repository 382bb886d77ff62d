/*
 * Overlay components for network waiting and scene transitions, grouped under
 * TopLoadingWndComponent, which forwards calls to them. NetLoadingWndComponent escalates in timed
 * stages. It starts with an almost transparent background, shows the center object on an opaque
 * background after waitCenterTime, and shows a confirm panel after a further waitSureWndTime. The
 * confirm button restarts that last stage. SceneLoadingWndComponent fades a sprite in with iTween,
 * runs its callback when the fade completes, and on Close fades out and then deactivates itself.
 */
using System.Collections;
using UnityEngine;
using CALNEREN.Patterns;
using System.Collections.Generic;

//网络连接读取动画
public class NetLoadingWndComponent : MonoBehaviour
{
    public UISprite bgSprite;
    public GameObject sureWnd;
    public UIButton sureBtn;
    public GameObject centerObj;

    /// <summary>
    /// Last requested state. Both coroutines check it after their wait, so hiding during a wait
    /// stops the next stage from appearing.
    /// </summary>
    private bool mShow;
    public float waitCenterTime = 3.0f;
    public float waitSureWndTime = 20.0f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void Show(bool show)
    {
        if (show)
        {
            gameObject.SetActive(true);
            // Only the first show after a hide resets the stages and starts the timer; repeated
            // shows while already visible change nothing.
            if (!mShow )
            {
                UIEventListener.Get(sureBtn.gameObject).onClick = OnClickSure;
                bgSprite.gameObject.SetActive(true);
                centerObj.SetActive(false);
                sureWnd.gameObject.SetActive(false);
                // An alpha of 0.01 keeps the background nearly invisible for the first
                // waitCenterTime seconds (3 by default).
                bgSprite.color = new Color(1, 1, 1, 0.01f);
                StartCoroutine(ShowCenter());
            }
        }
        else if(gameObject.activeSelf)
        {
            bgSprite.gameObject.SetActive(false);
            centerObj.SetActive(false);
            sureWnd.gameObject.SetActive(false);
            StopCoroutine(ShowCenter());
            StopCoroutine(WaitShowSureWnd());
            gameObject.SetActive(false);
        }
        mShow = show;
    }

    /// <summary>
    /// Retry from the confirm panel: the overlay returns to the center stage on an opaque
    /// background and waits another waitSureWndTime (20 s by default).
    /// </summary>
    public void OnClickSure(GameObject go)
    {
        bgSprite.color = new Color(1, 1, 1, 1);
        NGUITools.SetActive(centerObj, true);
        NGUITools.SetActive(sureWnd.gameObject, false);
        StartCoroutine(WaitShowSureWnd());
    }

    public IEnumerator ShowCenter()
    {
        yield return new WaitForSeconds(waitCenterTime);
        if (mShow)
        {
            bgSprite.color = new Color(1, 1, 1, 1);
            centerObj.SetActive(true);
            StartCoroutine(WaitShowSureWnd());
            Debug.Log("ShowCenter");
        }
    }

    //确定网路超时，显示重新连接按钮
    public IEnumerator WaitShowSureWnd()
    {
        yield return new WaitForSeconds(waitSureWndTime);
        if (mShow)
        {
            centerObj.SetActive(false);
            sureWnd.gameObject.SetActive(true);
            Debug.Log("WaitShowSureWnd");
        }
    }
    
}

//场景加载动画
public class SceneLoadingWndComponent : MonoBehaviour
{

    public UISprite fadeSprite;
    public GameObject horesObject;

    public TopLoadingWnd.SceneLoadingFadeInEnd mEndCallBack;

    /// <summary>
    /// Fades fadeSprite from 0 to 1 over 0.05 s. iTween then calls FadeInEnd on this object by
    /// name, so that method must keep its name and its GameObject parameter.
    /// </summary>
    public void Show(TopLoadingWnd.SceneLoadingFadeInEnd endCallBack)
    {

        mEndCallBack = endCallBack;
        gameObject.SetActive(true);
        fadeSprite.alpha = 0;
        Hashtable hash = new Hashtable();
        hash.Add("alpha", 1.0f);
        hash.Add("time", 0.05f);
        hash.Add("oncomplete", "FadeInEnd");
        hash.Add("oncompletetarget", gameObject);
        hash.Add("oncompleteparams", gameObject);
        iTween.FadeTo(fadeSprite.gameObject, hash);
    }

    public void FadeInEnd(GameObject go)
    {
        if (mEndCallBack != null)
        {
            mEndCallBack();
        }
        if (horesObject != null)
        {
            horesObject.SetActive(true);
        }
    }

    public void Close()
    {
        // Removing any running tween first stops an unfinished fade-in from completing and firing
        // FadeInEnd after the close has begun.
        if (fadeSprite.gameObject.GetComponent<iTween>())
        {
            DestroyImmediate(fadeSprite.gameObject.GetComponent<iTween>());
        }
        if (gameObject.activeSelf)
        {
            if (horesObject != null)
            {
                horesObject.SetActive(false);
            }
            // The fade-out starts at alpha 0.8 and lasts 0.1 s, then FadeOutEnd (called by name)
            // deactivates the object; if the object is already inactive, nothing is started.
            fadeSprite.alpha = 0.8f;
            Hashtable hash = new Hashtable();
            hash.Add("alpha", 0f);
            hash.Add("time", 0.1f);
            hash.Add("oncomplete", "FadeOutEnd");
            hash.Add("oncompletetarget", gameObject);
            hash.Add("oncompleteparams", gameObject);
            iTween.FadeTo(fadeSprite.gameObject, hash);
        }
    }

    public void FadeOutEnd(GameObject go)
    {
        gameObject.SetActive(false);
    }
}

/// <summary>
/// Entry point that TopLoadingWnd calls; it only forwards to the two overlay components, which must
/// both be assigned.
/// </summary>
public class TopLoadingWndComponent : MonoBehaviour
{
    public NetLoadingWndComponent netLoadingWnd;
    public SceneLoadingWndComponent sceneLoadingWnd;

    public void ShowNetLoading(bool show)
    {
        netLoadingWnd.Show(show);
    }

    public void ShowSceneLoading(TopLoadingWnd.SceneLoadingFadeInEnd endCallBack)
    {
        sceneLoadingWnd.Show(endCallBack);
    }

    public void CloseSceneLoading()
    {
        sceneLoadingWnd.Close();
    }

}
