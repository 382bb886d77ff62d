/*
 * Plays the PVE victory animation. The weapons slide diagonally, the shield shrinks and appears,
 * the ribbon and win word fade in, and the light and particles appear after delays. Stars then
 * fly, and the result window is told the animation has ended. StartAnim records the result window
 * and star count, calls Init to hide sprites and save the weapon start positions, then launches
 * iTween tweens and coroutines. AllGoToEnd can cut this short at any time by destroying the tweens
 * and forcing the final state. Each delayed step checks mAllGoToEnd, and mCallAnimEnd makes
 * AnimEnd fire at most once.
 */
using UnityEngine;
using System.Collections;

public class PVEWinAnimationComponent : MonoBehaviour
{
    public GameObject leftWeapon;
    public GameObject rightWeapon;
    public UISprite shild1;
    public UISprite winword;
    public UISprite ribbon;
    public UISprite lightSprite;
    public GameObject redParticle;
    public GameObject greenParticle;
    public GameObject blueParticle;
    public FlyStarAnimComponent flyStarCmp;

    private PVEUIResultWndComponent mPveUIResultWndCmp;
    public byte showStarCount = 0;

    /// <summary>
    /// Offset in local units applied to x and y together; with 250, the left weapon ends at
    /// +250,-250 from its start and the right at -250,-250.
    /// </summary>
    public float weaponMove = 250.0f;
    public float weaponMoveTime = 2.0f;
    public iTween.EaseType weaponEaseType = iTween.EaseType.linear;
    /// <summary>
    /// Captured in Init; if AllGoToEnd runs before StartAnim, these are still zero vectors, so the
    /// weapons jump to (±weaponMove, -weaponMove, 0).
    /// </summary>
    Vector3 mLeftWeaponLocalPos;
    Vector3 mRightWeaponLocalPos;

    public float shild1DelayTime = 1.0f;
    public float shild1ScaleTime = 2.0f;
    public float shild1SrcScale = 2.0f;
    public iTween.EaseType shild1EaseType = iTween.EaseType.linear;

    public float shild2DelayTime = 1.5f;
    public float shild2ScaleTime = 2.0f;
    public float shild2DestScale = 5.0f;
    public float shild2Alpha = 0.1f;
    public iTween.EaseType shild2EaseType = iTween.EaseType.linear;

    public float ribbonDelayTime = 1.0f;
    public float ribbonFadeInTime = 2.0f;
    public iTween.EaseType ribbonEaseType = iTween.EaseType.linear;

    public float winWordDelayTime = 2.0f;
    public float winWordFadeInTime = 2.0f;
    public iTween.EaseType winWordEaseType = iTween.EaseType.linear;

    public float lightSpriteDelayTime = 2.0f;

    public float particleDelayTime = 2.0f;

    /// <summary>
    /// Set once by AllGoToEnd and never reset here, which turns StartAnim and every pending delayed
    /// step into no-ops.
    /// </summary>
    bool mAllGoToEnd = false;
    /// <summary>
    /// Guards ShowStarAinmEnd so either the star callback or the skip path can notify the result
    /// window, but only the first of them does.
    /// </summary>
    bool mCallAnimEnd = false;

    // Use this for initialization
    public void Start()
    {
    }

    /// <summary>
    /// all动效立刻跳到结束状态,直接显示最终态
    /// </summary>
    /// <returns> 首次跳到结束状态返回false; 已处于结束状态返回true.</returns>
    public bool AllGoToEnd()
    {
        if (!mAllGoToEnd)
        {
            mAllGoToEnd = true;

            if (leftWeapon.GetComponent<iTween>() != null)
            {
                iTween itweenCmp = leftWeapon.GetComponent<iTween>();
                Destroy(itweenCmp);
            }
            // The same end point the weapon tween would reach, computed from the position saved in
            // Init rather than the current one.
            leftWeapon.transform.localPosition = mLeftWeaponLocalPos + new Vector3(weaponMove, -weaponMove, 0);

            if (rightWeapon.GetComponent<iTween>() != null)
            {
                iTween itweenCmp = rightWeapon.GetComponent<iTween>();
                Destroy(itweenCmp);
            }
            rightWeapon.transform.localPosition = mRightWeaponLocalPos + new Vector3(-weaponMove, -weaponMove, 0);

            if (shild1.GetComponent<iTween>() != null)
            {
                iTween itweenCmp = shild1.GetComponent<iTween>();
                Destroy(itweenCmp);
            }
            // The shield's end state is fully opaque at scale 1, matching the scale tween's target
            // plus the alpha that Shild1Start sets.
            Color color = shild1.color;
            shild1.color = new Color(color.r, color.g, color.b, 1.0f);
            shild1.transform.localScale = Vector3.one;

            if (winword.GetComponent<iTween>() != null)
            {
                iTween itweenCmp = winword.GetComponent<iTween>();
                Destroy(itweenCmp);
            }
            color = winword.color;
            winword.color = new Color(color.r, color.g, color.b, 1.0f);

            if (ribbon.GetComponent<iTween>() != null)
            {
                iTween itweenCmp = ribbon.GetComponent<iTween>();
                Destroy(itweenCmp);
            }
            color = ribbon.color;
            ribbon.color = new Color(color.r, color.g, color.b, 1.0f);

            // The light sprite has no tween, only a delayed coroutine, so setting its alpha is
            // enough. Particles are not switched on by this skip path.
            lightSprite.color = new Color(lightSprite.color.r, lightSprite.color.g, lightSprite.color.b, 1.0f);

            // With stars to show, the star component is told to finish its own animation.
            if(showStarCount > 0 && null != flyStarCmp)
            {
                flyStarCmp.AllGoToEnd(showStarCount);
            }

            ShowStarAinmEnd();
            return false;
        }

        return true;
    }

    void Init()
    {
        // WaitForSeconds uses scaled time, so resetting the scale to 1 keeps every delay at its
        // configured number of seconds.
        Time.timeScale = 1.0f;
        ribbon.color = new Color(ribbon.color.r, ribbon.color.g, ribbon.color.b, 0);
        winword.color = new Color(winword.color.r, winword.color.g, winword.color.b, 0);
        lightSprite.color = new Color(lightSprite.color.r, lightSprite.color.g, lightSprite.color.b, 0);

        // Must run before the weapon tweens start, because AllGoToEnd derives the final positions
        // from these values.
        mLeftWeaponLocalPos = leftWeapon.transform.localPosition;
        mRightWeaponLocalPos = rightWeapon.transform.localPosition;
    }

    public void StartAnim(PVEUIResultWndComponent pveUIResultWndCmp, byte star)
    {
        if (!mAllGoToEnd)
        {
            mPveUIResultWndCmp = pveUIResultWndCmp;
            showStarCount = star;

            Init();
            ShowWeaponAnim(true);
            ShowWeaponAnim(false);
            ShowShildAnim();
            ShowRibbonAnim();
            ShowWinWordAnim();
            ShowLightAnim();

            // Particles switch on after particleDelayTime unless a skip happens first.
            StartCoroutine("ShowParticle");
        }
    }

    IEnumerator ShowParticle()
    {
        yield return new WaitForSeconds(particleDelayTime);

        if (!mAllGoToEnd)
        {
            redParticle.SetActive(true);
            greenParticle.SetActive(true);
            blueParticle.SetActive(true);
        }
    }

    void ShowLightAnim()
    {
        if (!mAllGoToEnd)
        {
            // With a delay of 0 or less, the light sprite stays transparent until AllGoToEnd.
            if (lightSpriteDelayTime > 0)
            {
                StartCoroutine("LightSpriteStart");
            }
        }
    }

    public IEnumerator LightSpriteStart()
    {
        yield return new WaitForSeconds(lightSpriteDelayTime);

        if (!mAllGoToEnd)
        {
            lightSprite.color = new Color(lightSprite.color.r, lightSprite.color.g, lightSprite.color.b, 1.0f);
        }
    }

    void ShowWeaponAnim(bool isLeft)
    {
        if (!mAllGoToEnd)
        {
            Hashtable ht = new Hashtable();
            if (isLeft)
            {
                Vector3 position = leftWeapon.transform.localPosition;
                // Example: a start of (-400, 0) with weaponMove 250 gives an end of (-150, -250).
                Vector3 endPosition = new Vector3(position.x, position.y, position.z) + new Vector3(weaponMove, -weaponMove, 0);
                ht.Add("position", endPosition);
            }
            else
            {
                Vector3 position = rightWeapon.transform.localPosition;
                Vector3 endPosition = new Vector3(position.x, position.y, position.z) + new Vector3(-weaponMove, -weaponMove, 0);
                ht.Add("position", endPosition);
            }

            ht.Add("time", weaponMoveTime);
            ht.Add("easetype", weaponEaseType);
            // Local space matches the localPosition values used to compute the end point.
            ht.Add("islocal", true);
            ht.Add("loopType", "none");

            if (isLeft)
            {
                iTween.MoveTo(leftWeapon.gameObject, ht);
            }
            else
            {
                iTween.MoveTo(rightWeapon.gameObject, ht);
            }
        }
    }

    void ShowShildAnim()
    {
        if (!mAllGoToEnd)
        {
            Hashtable ht = new Hashtable();
            // The shield starts at shild1SrcScale and transparent. After shild1DelayTime it scales
            // to 1, and its onstart callback Shild1Start makes it opaque as scaling begins.
            shild1.transform.localScale = new Vector3(shild1SrcScale, shild1SrcScale, 1.0f);
            Color color = shild1.color;
            shild1.color = new Color(color.r, color.g, color.b, 0);

            ht.Add("onstart", "Shild1Start");
            ht.Add("onstarttarget", gameObject);
            ht.Add("onstartparams", gameObject);
            ht.Add("scale", Vector3.one);
            ht.Add("delay", shild1DelayTime);
            ht.Add("time", shild1ScaleTime);
            ht.Add("easetype", shild1EaseType);
            ht.Add("loopType", "none");

            iTween.ScaleTo(shild1.gameObject, ht);
        }
    }

    void ShowRibbonAnim()
    {
        if (!mAllGoToEnd)
        {
            Hashtable ht = new Hashtable();
            // Fades alpha from the 0 set in Init up to 1 after the delay.
            ht.Add("alpha", 1.0f);
            ht.Add("delay", ribbonDelayTime);
            ht.Add("time", ribbonFadeInTime);
            ht.Add("easetype", ribbonEaseType);
            ht.Add("loopType", "none");

            iTween.ColorTo(ribbon.gameObject, ht);
        }
    }

    void ShowWinWordAnim()
    {
        if (!mAllGoToEnd)
        {
            Hashtable ht = new Hashtable();
            ht.Add("alpha", 1.0f);
            ht.Add("delay", winWordDelayTime);
            ht.Add("time", winWordFadeInTime);
            ht.Add("easetype", winWordEaseType);
            ht.Add("loopType", "none");
            ht.Add("oncomplete", "WinWordEnd");
            ht.Add("oncompletetarget", gameObject);
            ht.Add("oncompleteparams", gameObject);

            iTween.ColorTo(winword.gameObject, ht);
            // The star coroutine starts alongside the word fade and times itself against it.
            StartCoroutine(ShowStarAinm());
        }
    }

    public IEnumerator ShowStarAinm()
    {
        // Stars begin one second before the word fade ends; with the defaults that is 2 + 2 - 1 =
        // 3 seconds.
        yield return new WaitForSeconds(winWordDelayTime + winWordFadeInTime - 1f);

        if(!mAllGoToEnd)
        {
            // With zero stars, the end is signalled at once. With stars but no flyStarCmp, only
            // AllGoToEnd signals it.
            if (showStarCount > 0)
            {
                if (null != flyStarCmp)
                {
                    flyStarCmp.Show(showStarCount, new FlyStarAnimComponent.EndCallBack(ShowStarAinmEnd));
                }
            }
            else
            {
                ShowStarAinmEnd();
               
            }
        }
       
    }

    public void ShowStarAinmEnd()
    {
        // mPveUIResultWndCmp is null until StartAnim runs, so calls made before it do nothing and
        // leave the flag unset.
        if (null != mPveUIResultWndCmp && !mCallAnimEnd)
        {
            mCallAnimEnd = true;
            mPveUIResultWndCmp.AnimEnd();
        }
    }

    public void WinWordEnd()
    {

    }

    /// <summary>
    /// 背景特效动作,参数无实际用途
    /// </summary>
    /// <param name="go"></param>
    public void Shild1Start(GameObject go)
    {
        if (!mAllGoToEnd)
        {
            Color color = shild1.color;
            shild1.color = new Color(color.r, color.g, color.b, 1.0f);
        }
    }
}
