/*
 * Drives a battle overlay with a progress slider and two button handlers. One handler raises
 * jumpToEndEvent, the other cycles a play speed through 1, 2, 3 and raises changeGameSpeedEvent
 * with the new value.
 */
using UnityEngine;

public class BattleUI : MonoBehaviour {

    public delegate void JumpToEndDelegate();
    public delegate void ChangeGameSpeedDelegate(int speed);

    public event JumpToEndDelegate jumpToEndEvent;
    public event ChangeGameSpeedDelegate changeGameSpeedEvent;

    public UISlider uiSlider;
    private GameObject mCachedGameobject;

    private int mPlaySpeed;

    public void Init()
    {
        mCachedGameobject = gameObject;
        SetProgress(2, 3);
        // Speed starts at 2, so the first speed click raises 3, then 1, then 2.
        mPlaySpeed = 2;
    }

    public void Release()
    {
    }

    public void SetActive(bool bActive)
    {
        mCachedGameobject.SetActive(bActive);
    }

    public void SetProgress(int num, int den)
    {
        // This uses float division: num 1 and den 4 give 0.25, and a den of 0 gives infinity or
        // NaN instead of throwing.
        float p = (float)num / (float)den;
        uiSlider.value = p;
    }

    void OnJumpButtonClick()
    {
        Debug.Log("OnJumpButtonClick");
        if (jumpToEndEvent != null)
        {
            jumpToEndEvent();
        }
    }

    void OnChangeSpeedButtonClick()
    {
        Debug.Log("OnChangeSpeedButtonClick");

        mPlaySpeed++;
        if (mPlaySpeed > 3)
        {
            mPlaySpeed = 1;
        }

        if (changeGameSpeedEvent != null)
        {
            changeGameSpeedEvent(mPlaySpeed);
        }
    }
}
