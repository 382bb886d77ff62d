/*
 * Shows the defeat presentation. It activates loseObj, hides the two title-character animations
 * and plays the shield's "Loop" clip. The camera's "Move" and "Rotate" iTweenEvent components are
 * turned off and then on again, the background is shown, and the optional callback runs. All of
 * this happens synchronously inside Show, so the callback fires before Show returns. The coroutine
 * below performs the same closing steps after delays.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 战斗失败组件控制类
/// </summary>
/// <remarks>
/// 有升级动画,星星动画,扩散的防护层动画
/// </remarks>
public class BattleResultLoseComponent : MonoBehaviour
{
    public delegate void ShowAnimEndCallBack();

    //失败.
    public GameObject loseObj;

    /// <summary>
    /// 防护层动画对象(已经破碎和旋转了)
    /// </summary>
    public Animation shieldObjAnim;

    //失败两个字
    public Animation shiAnim;
    public Animation baiAnim;

    //镜头对象.
    public GameObject cameraObj;

    //背景对象.
    public GameObject bgObj;

    private iTweenEvent moveTweenEvent;
    private iTweenEvent rotateTweenEvent;

    private ShowAnimEndCallBack mCallBack;

    void Start()
    {
        // Resets the time scale to normal when the component starts. The victory component sets it
        // to 2.
        Time.timeScale = 1;
    }

    void Update()
    {

    }

    /// <summary>
    /// 显示失败动画
    /// </summary>
    /// <param name="callBack">动画结束后回调</param>
    public void Show(ShowAnimEndCallBack callBack = null)
    {
        //激活display.
        loseObj.SetActive(true);
        mCallBack = callBack;

        //先隐藏所有非必要显示的组件.
        shiAnim.gameObject.SetActive(false);
        baiAnim.gameObject.SetActive(false);

        // Camera tweens are found by tweenName. If several share a name, the last one wins. A
        // missing one stays null and is skipped below.
        iTweenEvent[] camEvents = cameraObj.GetComponents<iTweenEvent>();
        foreach(iTweenEvent temp in camEvents)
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

        shieldObjAnim.Play("Loop");

        //打开iTweenEvent.
        if (this.moveTweenEvent != null)
        {
            this.moveTweenEvent.enabled = true;
        }
        if (this.rotateTweenEvent != null)
        {
            this.rotateTweenEvent.enabled = true;
        }
        bgObj.SetActive(true);

        if (mCallBack != null)
        {
            mCallBack();
        }
    }

    /// <summary>
    /// Waits delayTime, starts the shield "Loop" clip and waits another 0.2 s. It then re-enables
    /// the camera tweens, shows the background and invokes the callback.
    /// </summary>
    private IEnumerator _playShieldLoopAnim(float delayTime)
    {
        yield return new WaitForSeconds(delayTime);

        shieldObjAnim.Play("Loop");

        yield return new WaitForSeconds(0.2f);

        //启用iTweenEvent.
        if (this.moveTweenEvent != null)
        {
            this.moveTweenEvent.enabled = true;
        }
        if (this.rotateTweenEvent != null)
        {
            this.rotateTweenEvent.enabled = true;
        }

        bgObj.SetActive(true);
        if (mCallBack != null)
        {
            mCallBack();
        }
    }
}
