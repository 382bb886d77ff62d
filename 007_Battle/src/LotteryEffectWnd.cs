/*
 * Plays the prize animation after a lottery draw. ShowEffect points a camera at a fresh
 * full-screen RenderTexture and shakes a box sprite. It then swaps the box for a diamond sprite
 * with a short pop, turns on an effect object and, 4 seconds later, shows the diamond amount and
 * the close button. Closing by button, back key or a 10-second timer hides the window and calls
 * LotteryWndComponent.boxCallback. ShowEffect has to run first, because it registers the close
 * handlers and resets the timer flag.
 */
using UnityEngine;
using System.Collections;

public class LotteryEffectWnd : MonoBehaviour
{
    public LotteryWndComponent lotterycomp;
    public UISprite m_boxSpr;
    public UISprite m_diamSpr;
    public GameObject m_getDiam;
    public UILabel m_getDiamLabel;
    public GameObject m_effc;
    public GameObject m_close;
    
    public UITexture m_texture;
    public Camera m_camera;
    
    /// <summary>
    /// Set only by showDiam, so the auto-close timer starts only once the prize amount is on
    /// screen.
    /// </summary>
    bool startCountDown = false;
    float countDown;

    int diamCount;
    
    // Use this for initialization
    void Start ()
    {
        
    }
    
    // Update is called once per frame
    void Update ()
    {
        if(startCountDown)
        {
            countDown += Time.deltaTime;
            if(countDown >= 10)
            {
                // Cleared before closing so the timer closes the window once; ShowEffect also
                // clears it for the next draw.
                startCountDown = false;
                OnClickClose(m_close);
            }
        }
    }
    
    public void ShowEffect(int diamcount)
    {
        UIEventListener.Get(m_close).onClick = OnClickClose;
        // Pairs with the PopKeyPressedCallBack in OnClickClose, so the back key closes this effect
        // while it is open.
        Game.Instance().PushKeyPressedCallBack(()=>{OnClickClose(null);});
        Game.GetAudioManager().PlayUIAudio(700009, 0);
        Vector2 wndSize = Game.GetUIManager().GetUIRootSize();
        // The rect starts at minus half the size so the texture covers the whole UI root; for
        // example, a 1280x720 root gives a rect from (-640,-360) sized 1280x720.
        m_texture.SetRect(-wndSize.x / 2f, -wndSize.y / 2f, wndSize.x, wndSize.y);
        // A new RenderTexture is made on every call and the previous one is released first.
        PublicFunction.ReleaseTargetTexture(m_camera, "HerorecruitThreeD");
        RenderTexture _renderTexture = new RenderTexture((int)wndSize.x, (int)wndSize.y, LayerMask.NameToLayer("Player"));
        _renderTexture.name = "HerorecruitThreeD";

        m_texture.mainTexture = _renderTexture;
        m_camera.targetTexture = _renderTexture;
        recursionForObj(m_camera.transform);
        
        m_close.SetActive(false);
        diamCount = diamcount;
        startCountDown = false;
        // Hides the diamond icon on the main lottery window until showDiam turns it back on.
        lotterycomp.m_diamSpri.gameObject.SetActive(false);
        m_boxSpr.gameObject.SetActive(true);
        m_diamSpr.gameObject.SetActive(false);
        m_getDiam.SetActive(false);
        m_effc.gameObject.SetActive(false);
        // The box grows from 1 to 1.2 over 0.5 s while shaking. stopPingpong ends the shake at 0.8
        // s, the diamond pops for 0.12 s, and showDiam reveals the amount 4 s after that.
        tweenScale(m_boxSpr.gameObject,new Vector3(1,1,1),new Vector3(1.2f,1.2f,1.2f),0.5f);
        
        
        tweenRotation(m_boxSpr.gameObject);
        StartCoroutine("stopPingpong");
    }

    void OnClickClose(GameObject obj)
    {
        Game.Instance().PopKeyPressedCallBack();
        Game.GetAudioManager().PlayUIAudio(700007);
        m_close.SetActive(false);
        this.gameObject.SetActive(false);
        // Lets the lottery component move to the next tier and redraw its labels.
        lotterycomp.boxCallback();
    }
    
    void tweenScale(GameObject model,Vector3 fromScale,Vector3 toScale,float time)
    {
        if(null != model.GetComponent<TweenScale>())
        {
            GameObject.Destroy(model.GetComponent<TweenScale>());
        }
        TweenScale tween = model.AddComponent<TweenScale>();
        // A start out-tangent of 0 and an end in-tangent of 2 make the scale ease in, speeding up
        // toward the end; ignoreTimeScale false ties it to Time.timeScale.
        tween.animationCurve = new AnimationCurve(new Keyframe(0, 0, 0, 0), new Keyframe(1, 1, 2, 2));
        tween.from = fromScale;
        tween.to = toScale;
        tween.duration = time;
        tween.ignoreTimeScale = false;
    }
    
    /// <summary>
    /// Shakes the model by swinging its z rotation between +5 and -5 degrees every 0.05 s until
    /// stopPingpong removes the tween.
    /// </summary>
    void tweenRotation(GameObject model)
    {
        if(null != model.GetComponent<TweenRotation>())
        {
            GameObject.Destroy(model.GetComponent<TweenRotation>());
        }
        TweenRotation tween = model.AddComponent<TweenRotation>();
        tween.animationCurve = new AnimationCurve(new Keyframe(0, 0, 0, 0), new Keyframe(1, 1, 2, 2));
        tween.from = new Vector3(0,0,5);
        tween.to = new Vector3(0,0,-5);
        tween.duration = 0.05f;
        tween.style = UITweener.Style.PingPong;
        tween.ignoreTimeScale = false;
    }
    
    void OnFinishShake()
    {
        m_effc.gameObject.SetActive(true);
        StartCoroutine("showDiam");
    }

    IEnumerator stopPingpong()
    {
        yield return new WaitForSeconds(0.8f);
        m_boxSpr.transform.localRotation = new Quaternion(0,0,0,0);
        // The PingPong tween would otherwise keep swinging, so it is removed here.
        if(null != m_boxSpr.GetComponent<TweenRotation>())
        {
            GameObject.Destroy(m_boxSpr.GetComponent<TweenRotation>());
        }
        
        m_diamSpr.gameObject.SetActive(true);
        m_boxSpr.gameObject.SetActive(false);
        // Two back-to-back scale tweens make a quick pop: 1.2 to 1.4 in 0.07 s, then back to 1.2
        // in 0.05 s. The wait lets the first finish before tweenScale replaces it.
        tweenScale(m_diamSpr.gameObject,new Vector3(1.2f,1.2f,1.2f),new Vector3(1.4f,1.4f,1.4f),0.07f);
        yield return new WaitForSeconds(0.07f);
        tweenScale(m_diamSpr.gameObject,new Vector3(1.4f,1.4f,1.4f),new Vector3(1.2f,1.2f,1.2f),0.05f);
        
        OnFinishShake();
    }

    IEnumerator showDiam()
    {
        yield return new WaitForSeconds(4f);
        lotterycomp.m_diamSpri.gameObject.SetActive(true);
        m_getDiam.gameObject.SetActive(true);
        m_getDiamLabel.text = "[b]" + diamCount;

        countDown = 0;
        startCountDown = true;
        m_close.SetActive(true);
    }

    /// <summary>
    /// Walks all descendants depth first and sets each one to the Player layer; the given transform
    /// keeps its own layer.
    /// </summary>
    void recursionForObj(Transform tran)
    {
        for (int i = 0, imax = tran.childCount; i < imax; ++i)
        {
            tran.GetChild(i).gameObject.layer = LayerMask.NameToLayer("Player");
            if(tran.GetChild(i).childCount>0)
            {
                recursionForObj(tran.GetChild(i));
            }
        }
    }
}
