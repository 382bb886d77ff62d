/*
 * Drives one NGUI progress bar on the battle result screen, either as an animated experience bar
 * or as a static HP bar. InitAnim records the start fill, the end fill and how many full fills
 * (level-ups) must happen. PlayAnim then lets Update advance the fill each frame. Each time the
 * bar fills, it wraps to zero and the level shown on the icon goes up by one. When the last pass
 * reaches endProgress, AnimEnd reveals the level-up and max-level labels. SetHPProgress reuses the
 * same widgets for HP. PlayReLiveTextAnim and StateLabelMoveEnd chain iTween tweens on the state
 * label.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 战斗结算英雄经验条
/// </summary>
public class BattleHeroExpProgress : MonoBehaviour
{
    public UIProgressBar progressBar;
	public GameObject maxLevelLabel;
	public GameObject levelUpLabel;
    public UILabel stateLabel;

    private float startProgress = 0;
    private float endProgress = 0;
	/// <summary>
	/// Number of full fills requested by InitAnim. It is kept unchanged so that AnimEnd and the
	/// level arithmetic in Update can compare against it.
	/// </summary>
	private int loopCount = 0;

    // 战斗结束立即显示进度条无动画
    private bool mPlayAnim = true;

    /// <summary>
    /// Fill fraction added per second of scaled time. At 2.0 an empty-to-full pass takes 0.5 s.
    /// </summary>
    public float loopSpeed = 2.0f;
    private bool startAnim = false;
    /// <summary>
    /// Full fills still to play. It counts down from loopCount, and Update only moves on to the
    /// final pass toward endProgress once it reaches 0.
    /// </summary>
    private int curLoopCount = 0;
    /// <summary>
    /// Set by InitAnim. When true, AnimEnd swaps the bar for maxLevelLabel after the animation,
    /// whereas InitAnim's maxLevel flag does it immediately.
    /// </summary>
    private bool endMaxLevel = false;
    private GameObject iconObj;
    /// <summary>
    /// Level before the animation. The level shown after each wrap is curLevel + loopCount -
    /// curLoopCount.
    /// </summary>
    private int curLevel;

    void Start()
    {
        // SetHPProgress clears mPlayAnim, so an HP value set before the first frame is not
        // overwritten here with startProgress.
        if (mPlayAnim)
        {
            curLoopCount = loopCount;
            progressBar.value = startProgress;
        }
    }
    void Update()
    {
        float dt = Time.deltaTime;
        if (startAnim)
        {
            float curValue = 0.0f;
            //当前进度
            curValue = progressBar.value;
            curValue += dt * loopSpeed;
			if(curLoopCount > 0) {
				// Wrapping takes two frames. The first frame clamps the bar to 1 so the full bar
				// is seen. On the next frame the value is above 0.99, so the bar resets to 0 and
				// one loop is consumed. Example: curLevel 10, loopCount 2 gives icon levels 11 and
				// then 12.
				if(curValue >= 1f) { // 当前进度 >= 1
                    if (progressBar.value > 0.99f)
                    {
                        progressBar.value = 0;
                        curLoopCount--;
                        this.iconObj.GetComponent<UIIconManager>().SetNewHeroLv(curLevel + loopCount - curLoopCount);

                        // Only the leader's bar with a result window attached asks for the
                        // level-up window, once per wrap.
                        if (mIsLeader && mPveResultComp != null)
                        {
                            mPveResultComp.ShowHeroLevelUpWnd();
                        }
                    }
                    else
                    {
                        this.progressBar.value = 1f;
                    }
                }
                else {
                    this.progressBar.value = curValue;
                }
			}
            else if (curLoopCount == 0)
            {
                // Final pass: once the next step would pass endProgress, the bar is clamped to it,
                // the animation stops and AnimEnd runs exactly once.
                if (curValue > endProgress)
                {
                    this.progressBar.value = endProgress;
                    startAnim = false;
                    AnimEnd();
                }
                else
                {
                    this.progressBar.value = curValue;
                }
            }
        }
    }

    //动画结束
    public void AnimEnd()
    {
		// The level-up label appears only if at least one full fill was requested, regardless of
		// the end fill.
		if (loopCount > 0) {
			levelUpLabel.SetActive(true);
		}

        if (this.endMaxLevel)
        {
            NGUITools.SetActive(progressBar.gameObject, false);
            this.maxLevelLabel.SetActive(true);
        }
    }

    //初始化动画
    public void InitAnim(GameObject go, int curLevel, float startProgress, float endProgress, int loopCount, bool maxLevel = false, bool endMaxLevel = false, bool isLeader = false, PVEUIResultWndComponent pveResultComp = null)
    {
        // Only prepares state and leaves startAnim false. Nothing moves until PlayAnim is called.
        mIsLeader = isLeader;
        mPveResultComp = pveResultComp;
        mPlayAnim = true;

        this.stateLabel.gameObject.SetActive(false);
        this.curLevel = curLevel;
        this.iconObj = go;
        this.startProgress = startProgress;
        this.endProgress = endProgress;
        this.loopCount = loopCount;
        this.curLoopCount = loopCount;
        this.progressBar.value = this.startProgress;
        startAnim = false;
        // Hides the bar at once for a hero already at max level. The animation state above is
        // still set.
        if (maxLevel)
        {
            NGUITools.SetActive(progressBar.gameObject, false);
            this.maxLevelLabel.SetActive(true);
        }
        this.endMaxLevel = endMaxLevel;
    }

    //开始动画
    public void PlayAnim()
    {
        this.startAnim = true;
    }

    //设置血量
    public bool SetHPProgress(uint totalHP, uint curHP, bool isRelive)
    {
        // Switches the widget to HP display by hiding the experience labels, showing the bar and
        // tinting its foreground sprite green.
        mPlayAnim = false;
        maxLevelLabel.SetActive(false);
        levelUpLabel.SetActive(false);
        progressBar.gameObject.SetActive(true);

        UISprite hpSprite = progressBar.foregroundWidget.gameObject.GetComponent<UISprite>();
        if (hpSprite != null)
        {
            hpSprite.color = new Color32(20, 255, 10, 255);
        }

        // A revived unit shows a full bar and the localized revive text, and the method returns
        // false.
        if (isRelive)
        {
            stateLabel.gameObject.SetActive(true);
            stateLabel.text = "[b][00ff00]" + Game.GetLanguageByKey("TrialUI00000019"); ;
            float hpProgress = 1;
            progressBar.value = hpProgress;
        }
        else
        {
            // The fill is the HP ratio, for example curHP 300 of totalHP 1200 gives 0.25. The
            // method returns true only when curHP is 0, after showing the red localized state
            // text.
            float hpProgress = (float)(curHP * 1.0f / totalHP * 1.0f);
            progressBar.value = hpProgress;

            stateLabel.gameObject.SetActive(false);
            if (curHP == 0)
            {
                stateLabel.gameObject.SetActive(true);
                stateLabel.text = "[b][ff0000]" + Game.GetLanguageByKey("HeroUI000075"); ;
                return(true);
            }
        }
        return (false);
    }

    public void PlayReLiveTextAnim()
    {
        // Resets the label to y 50 at scale 1. It then moves the label to y 80 and scales it to 2
        // over 0.4 s. When the move completes, iTween calls StateLabelMoveEnd on this object.
        stateLabel.transform.localPosition = new Vector3(0, 50, 0);
        stateLabel.transform.localScale = new Vector3(1, 1, 1);
        stateLabel.gameObject.SetActive(true);
        Hashtable tweenHashTable = new Hashtable();
        tweenHashTable.Add("position", new Vector3(0, 80, 0));
        tweenHashTable.Add("time", 0.4f);
        tweenHashTable.Add("islocal", true);
        tweenHashTable.Add("oncomplete", "StateLabelMoveEnd");
        tweenHashTable.Add("oncompletetarget", gameObject);
        tweenHashTable.Add("oncompleteparams", stateLabel.gameObject);
        tweenHashTable.Add("looptype", iTween.LoopType.none);

        iTween.MoveTo(stateLabel.gameObject, tweenHashTable);

        Hashtable tweenHashTableScale = new Hashtable();
        tweenHashTableScale.Add("scale", new Vector3(2f, 2f, 2f));
        tweenHashTableScale.Add("time", 0.4f);
        tweenHashTableScale.Add("islocal", true);
        tweenHashTableScale.Add("looptype", iTween.LoopType.none);

        iTween.ScaleTo(stateLabel.gameObject, tweenHashTableScale);
    }

    /// <summary>
    /// Second stage: after a 0.5 s delay, the label rises to y 110 over 0.2 s and fades to alpha 0
    /// over 0.4 s. It acts on the stateLabel field.
    /// </summary>
    public void StateLabelMoveEnd(GameObject go)
    {
        Hashtable tweenHashTable = new Hashtable();
        tweenHashTable.Add("position", new Vector3(0, 110, 0));
        tweenHashTable.Add("time", 0.2f);
        tweenHashTable.Add("delay", 0.5f);
        tweenHashTable.Add("islocal", true);
        tweenHashTable.Add("looptype", iTween.LoopType.none);

        iTween.MoveTo(stateLabel.gameObject, tweenHashTable);


        Hashtable tweenHashTableAlpha = new Hashtable();
        tweenHashTableAlpha.Add("alpha", 0f);
        tweenHashTableAlpha.Add("time", 0.4f);
        tweenHashTableAlpha.Add("looptype", iTween.LoopType.none);
        tweenHashTableAlpha.Add("delay", 0.5f);

        iTween.FadeTo(stateLabel.gameObject, tweenHashTableAlpha);

    }

    // 是否为队长
    private bool mIsLeader;
    // 副本结算界面
    private PVEUIResultWndComponent mPveResultComp;
}
