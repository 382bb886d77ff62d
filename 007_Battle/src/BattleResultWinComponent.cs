/*
 * Plays the victory presentation. Show clamps the star count, shows or hides the two title
 * characters, disables the camera's "Move" and "Rotate" iTweenEvents and plays the shield "Start"
 * clip. It then hands that clip's length to _playShieldLoopAnim. The coroutine spawns the stars,
 * switches the shield and titles to "Loop" when the Start clip ends, and waits for the stars. It
 * then re-enables the camera tweens, shows the background, restores Time.timeScale to 1 and
 * invokes the callback. Start sets the time scale to 2, so every scaled wait before that reset
 * passes at double speed in real time.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 战斗胜利组件控制类
/// </summary>
/// <remarks>
/// 有升级动画,星星动画,扩散的防护层动画
/// </remarks>
public class BattleResultWinComponent : MonoBehaviour
{
    public delegate void ShowAnimEndCallBack();

    //胜利.
    public GameObject winObj;

    //防护层动画对象(已经破碎和旋转了)
    public Animation shieldObjAnim;

    //胜利两个字
    public Animation shengAnim;
    public Animation liAnim;

    //星星对象（单个）
    public GameObject starObj;

    //镜头对象.
    public GameObject cameraObj;

    //背景对象.
    public GameObject bgObj;

    //星星位置.
    //客户端给的策划星星位置都是从负的开始的。由于编辑器和程序对数组0点开始不同。所以把数组着反叠好了。
    //所以下面0，1位置反向（奇数位置是反向的）
    public List<Transform> evenStarPos = new List<Transform>(); //4个星
    public List<Transform> oddStarPos = new List<Transform>(); //5个星.

    /// <summary>
    /// Gap between consecutive stars. It also sets the total star time, starDurTime * star.
    /// </summary>
    public float starDurTime = 0.3f; //每个星星间隔播放时间.

    private iTweenEvent moveTweenEvent;
    private iTweenEvent rotateTweenEvent;

    private int star;
    private float starDelayTime;

    private bool showWord = true;

    private ShowAnimEndCallBack mCallBack;

    void Start()
    {
        Time.timeScale = 2;
    }

    void Update()
    {

    }

    /// <summary>
    /// 显示胜利动画
    /// </summary>
    /// <param name="star">获得几个星星(失败不用传)</param>
    /// <param name="callBack">动画结束后回调</param>
    public void Show(int star = 0, bool showWord = true, ShowAnimEndCallBack callBack = null)
    {
        this.star = star;
        // Counts above 5 are clamped. A count of zero or less shows no stars.
        if (star > 5) //免得早填了6个星星。
        {
            this.star = 5;
        }

        this.showWord = showWord;
        mCallBack = callBack;

        //激活display.
        winObj.SetActive(true);
        if (showWord)
        {
            shengAnim.gameObject.SetActive(true);
            liAnim.gameObject.SetActive(true);
        }
        else
        {
            shengAnim.gameObject.SetActive(false);
            liAnim.gameObject.SetActive(false);
        }




        iTweenEvent[] camEvents = cameraObj.GetComponents<iTweenEvent>();
        foreach (iTweenEvent temp in camEvents)
        {
            if (temp.tweenName == "Move")
            {
                this.moveTweenEvent = temp;
            }
            if (temp.tweenName == "Rotate")
            {
                this.rotateTweenEvent = temp;
            }
        }

        if (this.moveTweenEvent != null)
        {
            this.moveTweenEvent.enabled = false;
        }

        if (this.rotateTweenEvent != null)
        {
            this.rotateTweenEvent.enabled = false;
        }

        shieldObjAnim.Play("Start");

        // The shield "Loop" clip must wait until the "Start" clip has finished, so its length
        // becomes the coroutine's delay.
        float startClipTime = shieldObjAnim.GetClip("Start").length;
        StartCoroutine(_playShieldLoopAnim(startClipTime));
    }



    private IEnumerator _playShieldLoopAnim(float delayTime)
    {
        //先播放星星动画... 由于客户但给的只有Start动画，，，所以就不根据特效组件播放动画了。
        if (star > 0 && star <= 5)
        {
            List<Transform> destListTrans = null; 
            int starStartIndex = 0;

            //通过奇偶选择偏移对应的列表。
            if (star % 2 == 1) //奇数
            {
                starStartIndex = (oddStarPos.Count - star) / 2;
                destListTrans = this.oddStarPos;
            }
            else //偶数
            {
                starStartIndex = (evenStarPos.Count - star) / 2;
                destListTrans = this.evenStarPos;
            }

            // Total stagger for all stars, for example 3 stars × 0.3 s = 0.9 s. The coroutine
            // waits this long after the shield loop starts.
            starDelayTime = starDurTime * star;
            for (int i = 0; i < star; i++)
            {
                // Each copy goes under winObj and takes the local position and scale of its slot
                // marker. It is made visible later by _showOneStar.
                GameObject starTempObj = Instantiate(starObj) as GameObject;
                starTempObj.transform.parent = this.winObj.transform;
                starTempObj.transform.localPosition = destListTrans[starStartIndex + i].localPosition;
                starTempObj.transform.localScale = destListTrans[starStartIndex + i].localScale;

                StartCoroutine(_showOneStar(starDurTime * i, starTempObj, starDelayTime));
            }

            //星星出现声音.
            StartCoroutine(_playStarSound());

            Debug.Log("starDelayTime " + starDelayTime);
        }

        // The stars were scheduled before this wait, so they appear while the shield "Start" clip
        // is still playing.
        yield return new WaitForSeconds(delayTime);

        shieldObjAnim.Play("Loop");
        shengAnim.Play("Loop");
        liAnim.Play("Loop");

        yield return new WaitForSeconds(starDelayTime);

        //启用iTweenEvent.
        if (this.moveTweenEvent != null)
        {
            this.moveTweenEvent.enabled = true;
        }
        if (this.rotateTweenEvent != null)
        {
            this.rotateTweenEvent.enabled = true;
        }

        yield return new WaitForSeconds(0.3f);

        bgObj.SetActive(true);

        // Normal speed returns only after the whole sequence, just before the callback.
        Time.timeScale = 1;

        if (mCallBack != null)
        {
            mCallBack();
        }
    }

    /// <summary>
    /// After 0.9 s, one sound plays for five stars and another for one to four.
    /// </summary>
    private IEnumerator _playStarSound()
    {
        yield return new WaitForSeconds(0.9f);
        if (star == 5)
        {
            Game.GetAudioManager().PlayUIAudio(700027);
        }
        else if (star > 0)
        {
            Game.GetAudioManager().PlayUIAudio(700028);
        }
    }

    /// <summary>
    /// Star i appears after delayTime. It then waits allDelayTime - delayTime + its "Start" length,
    /// so every star with the same clip length switches to "Loop" at the same moment. Example: 3
    /// stars, 0.3 s apart, give allDelayTime 0.9. Star 1 appears at 0.3 and loops at 0.9 plus the
    /// clip length.
    /// </summary>
    private IEnumerator _showOneStar(float delayTime, GameObject starTempObj, float allDelayTime)
    {
        yield return new WaitForSeconds(delayTime);
        starTempObj.gameObject.SetActive(true);

        float startLen = starTempObj.GetComponentInChildren<Animation>().GetClip("Start").length;
        yield return new WaitForSeconds(allDelayTime - delayTime + startLen);

        starTempObj.GetComponentInChildren<Animation>().Play("Loop");
    }
}
