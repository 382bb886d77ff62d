/*
 * Drives an HP slider with three overlays: a trailing fade bar that lags behind drops, an absorb
 * strip, and an animated fill for increases. SetPercent is the entry point; with hasEffect it
 * picks one animation (a heal tween, an absorb-shrink tween, or an immediate drop followed by a
 * 0.5 delay and a fade), and without it sets everything at once. Update advances whichever
 * UTweenFloat is running and redraws sprite drawRegions, while the callbacks onAddBloodFinish,
 * onFadeAbsorbHPFinish and onDelayFinish commit final values. mPercent is the logical value all
 * overlays are measured against.
 */
using UnityEngine;

namespace Battle
{
	public class BloodHud : EntBase
	{
        public enum ColorMode
        {
            None,
            Red,
            Green
        }

        /// <summary>
        /// Bar fraction per unit of tween duration; durations are distance over speed, e.g. a 0.3
        /// fade lasts 0.2 and a 0.3 heal lasts 0.15.
        /// </summary>
        private static float msFadeSpeed = 1.5f;
        private static float msAddBloodSpeed = 2f;

		private GameObject mSliderGameObj;
        private UISlider mSlider;
        public UISprite foregroundSprite;
        public UISprite fadeForeSprite;
        public UISprite mHPAbsorbSprite;

        /// <summary>
        /// Logical HP fraction in 0..1; mFadePercent is the fade bar's right edge and
        /// mAbsorbHPPercent the absorb strip's width.
        /// </summary>
        private float mPercent;
        private float mAbsorbHPPercent;
		private float mFadePercent;
        private UTweenFloat mFadeTween;
        private UTweenFloat mFadeAbsorbHPTween;

        /// <summary>
        /// Id and flag of the pending Timer delay before a fade starts; the flag is cleared
        /// whenever that delay is stopped or fires.
        /// </summary>
        private int mFadeDelayId;
        private bool mIsFadeDelaying;

        /// <summary>
        /// Scratch region shared by all instances; each drawRegion assignment copies the Vector4
        /// value, so reusing it does not carry over between sprites.
        /// </summary>
        private static Vector4 msTmpVec4 = new Vector4(0, 0, 0, 0);

        private UTweenFloat mAddBloodTween;

        private ColorMode mColorMode;

        private bool mFlag;

        protected override void onInit()
        {
            mSlider = GetComponent<UISlider>();
            mSliderGameObj = mSlider.gameObject;

            // mFadeTween must exist before SetFadePercent below, which checks it.
            mFadeTween = new UTweenFloat();

            // Starts from whatever value the slider already holds.
            mPercent = mSlider.value;
            SetFadePercent(mPercent);
            mIsFadeDelaying = false;
            mAddBloodTween = new UTweenFloat();

            mColorMode = ColorMode.None;

            mFadeAbsorbHPTween = new UTweenFloat();

            mHPAbsorbSprite.gameObject.SetActive(false);
        }

		protected override void onRelease() 
		{
			// After this mSlider is null, so the depth setters that go through it can no longer be
			// used.
			Object.Destroy(mSliderGameObj);
			mSlider = null;
		}

        public void Stop()
        {
            //停掉所有hud效果
            if (mFadeTween.IsChanging())
            {
                mFadeTween.FinishChanging(false, false);
            }
            // Clearing the flag also makes onDelayFinish do nothing if it still fires.
            if (mIsFadeDelaying)
            {
                mIsFadeDelaying = false;
                Timer.Instance.StopDelay(mFadeDelayId, false);
            }
            SetFadePercent(mPercent);

            if (mAddBloodTween.IsChanging())
            {
                //这里有个代价, 考虑到血条增生的幅度比较小, 不影响游戏
                mAddBloodTween.FinishChanging(true, true);
            }
        }

        public void SetColor(ColorMode colorMode)
        {
            // Only on change; None leaves the current sprite name in place. onAddBloodFinish
            // reapplies these names after a heal.
            if (mColorMode != colorMode)
            {
                mColorMode = colorMode;

                switch (colorMode)
                {
                    case ColorMode.Green:
                        foregroundSprite.spriteName = "SG_UI_Bfight_own";
                        break;
                    case ColorMode.Red:
                        foregroundSprite.spriteName = "SG_UI_Bfight_enemy";
                        break;
                }
            }
        }


        public int backGrdDepth
        {
            set
            {
                mSlider.backgroundWidget.depth = value;
            }
        }

        public int depth
        {
            set
            {
				mSlider.foregroundWidget.depth = value;
            }
        }

        public int fadeDepth
        {
            set
            {
                fadeForeSprite.depth = value;
            }
        }

        /// <summary>
        /// Runs after the 0.5 delay set by SetPercent or onFadeAbsorbHPFinish, and starts the
        /// fade-bar slide.
        /// </summary>
        private void onDelayFinish(object userData)
        {
            if (mIsFadeDelaying)
            {
                mIsFadeDelaying = false;
                if (mFadeTween.IsChanging())
                {
                    mFadeTween.FinishChanging(false, false);
                }
                float delta = mPercent - mFadePercent;
                // Fade bar above HP: slide it down linearly. Example: fade 0.8 and HP 0.5 give
                // delta 0.3 and duration 0.3 / 1.5 = 0.2; Update applies each step through
                // SetFadePercent.
                if (delta < 0)
                {
                    delta = -delta;
                    float duration = delta / msFadeSpeed;
                    mFadeTween.from = mFadePercent;
                    mFadeTween.to = mPercent;
                    mFadeTween.Start(duration, true, UTween.TweenMode.Linear, null, null);
                }
                else
                {
                    SetFadePercent(mPercent);
                }
            }
        }

        /// <summary>
        /// Heal tween callback: commits the target value and restores the normal foreground sprite
        /// that SetPercent swapped out when the heal started.
        /// </summary>
        private void onAddBloodFinish(object userData)
        {
            mPercent = mAddBloodTween.to;
            mSlider.value = mPercent;

            switch (mColorMode)
            {
                case ColorMode.Green:
                    foregroundSprite.spriteName = "SG_UI_Bfight_own";
                    break;
                case ColorMode.Red:
                    foregroundSprite.spriteName = "SG_UI_Bfight_enemy";
                    break;
            }

            //血增完立即对hp吸收条进行位置修正
            if (Mathf.Abs(mAbsorbHPPercent) > 0.01f)
            {
                // The absorb strip starts at the HP edge and is capped at 1. Example: HP 0.7 and
                // absorb 0.4 sum to 1.1, so the region runs from 0.7 to 1.
                if (mPercent + mAbsorbHPPercent < 1f)
                {
                    msTmpVec4.Set(mPercent,
                        0,
                        mPercent + mAbsorbHPPercent,
                        1f);
                }
                else
                {
                    msTmpVec4.Set(mPercent,
                        0,
                        1f,
                        1f);
                }
                
                mHPAbsorbSprite.drawRegion = msTmpVec4;
            }

        }

        //吸收时fadeSprite要求效果不同，因此会合并处理
        private void onFadeAbsorbHPFinish(object userData)
        {
            // userData is the new absorb value boxed by SetPercent; it is committed only now,
            // after the strip has shrunk.
            if (userData != null)
            {
                mAbsorbHPPercent = (float)userData;
            }
            mSlider.value = mPercent;
            if (mFadeTween.IsChanging())
            {
                mFadeTween.FinishChanging(false, false);
            }

            if (mIsFadeDelaying)
            {
                mIsFadeDelaying = false;
                Timer.Instance.StopDelay(mFadeDelayId, false);
            }
            // Same drop handling as the immediate branch of SetPercent: wait 0.5, then
            // onDelayFinish fades the bar down.
            float delta = mPercent - mFadePercent;
            if (delta < 0)
            {
                mIsFadeDelaying = true;
                mFadeDelayId = Timer.Instance.StartDelay(0.5f, true, new Timer.DelayFinishDelegate(onDelayFinish), null);
            }
            else
            {
                SetFadePercent(mPercent);
            }
        }

        public void SetPercent(int hudID, float percent, float hpAbsorbPercent, bool hasEffect)
        {
            float actualPercent;
            // Clamped to 0..1, e.g. 1.3 becomes 1 and -0.2 becomes 0.
            if (percent > 1f)
            {
                actualPercent = 1f;
            }
            else if (percent < 0)
            {
                actualPercent = 0;
            }
            else
            {
                actualPercent = percent;
            }

            // Positive when the absorb amount shrinks, e.g. 0.3 old and 0.1 new give 0.2.
            float absorbHPPercentFade = this.mAbsorbHPPercent - hpAbsorbPercent;

            if (hasEffect)
            {
                //触发的加血过程
                float logicPercentDelta = actualPercent - mPercent;
                // Heal: animate upward at msAddBloodSpeed.
                if (logicPercentDelta > 0.0001f)
                {
                    // A heal already in progress is cut short and the new one starts from the
                    // value it had reached, so chained heals do not jump.
                    if (mAddBloodTween.IsChanging())
                    {
                        mAddBloodTween.FinishChanging(false, false);
                        mPercent = mAddBloodTween.current;
                        mSlider.value = mPercent;
                    }
                    else
                    {
                        // Otherwise the foreground switches to its heal variant for the whole
                        // animation; onAddBloodFinish switches it back.
                        switch (mColorMode)
                        {
                            case ColorMode.Green:
                                foregroundSprite.spriteName = "SG_UI_Bfight_own1";
                                break;
                            case ColorMode.Red:
                                foregroundSprite.spriteName = "SG_UI_Bfight_enemy1";
                                break;
                        }
                    }
                    
                    mAddBloodTween.from = mPercent;
                    mAddBloodTween.to = actualPercent;
                    // Example: 0.4 to 0.7 gives 0.3 / 2 = 0.15.
                    float duration = logicPercentDelta / msAddBloodSpeed;
                    mAddBloodTween.Start(duration, true, UTween.TweenMode.Linear, onAddBloodFinish, null);
                }
                else if (absorbHPPercentFade > 0.0001f)
                {
                    // HP takes its new value at once, but the slider is only updated when the
                    // absorb tween finishes.
                    mPercent = actualPercent;
                    if(mFadeAbsorbHPTween.IsChanging())
                    {
                        mFadeAbsorbHPTween.FinishChanging(false, false);
                    }

                    System.Object obj = new System.Object();
                    // Boxed so onFadeAbsorbHPFinish can read the new absorb value from userData.
                    obj = hpAbsorbPercent;

                    // The tween runs over the strip's left edge, and Update derives the width as
                    // mPercent minus current. Example: HP 0.5 with absorb going from 0.3 to 0.1
                    // tweens from 0.2 to 0.4. Duration is the new absorb value over msFadeSpeed,
                    // here 0.1 / 1.5.
                    float duration = hpAbsorbPercent / msFadeSpeed;
                    mFadeAbsorbHPTween.from = mPercent - mAbsorbHPPercent;
                    mFadeAbsorbHPTween.to = mPercent - mAbsorbHPPercent + absorbHPPercentFade;
                    mFadeAbsorbHPTween.Start(duration, true, UTween.TweenMode.Linear, onFadeAbsorbHPFinish, obj);

                    
                }
                else
                {
                    //查看hud是否需要顺滑消失的黄色效果出现
                    mPercent = actualPercent;
                    // Drop or no change: the slider moves at once, and if the fade bar is left
                    // above it, a 0.5 delay is scheduled before onDelayFinish fades it.
                    mSlider.value = mPercent;
                    if (mFadeTween.IsChanging())
                    {
                        mFadeTween.FinishChanging(false, false);
                    }

                    // A further drop during an earlier delay restarts the wait from now.
                    if (mIsFadeDelaying)
                    {
                        mIsFadeDelaying = false;
                        Timer.Instance.StopDelay(mFadeDelayId, false);
                    }
                    float delta = mPercent - mFadePercent;
                    if (delta < 0)
                    {
                        mIsFadeDelaying = true;
                        mFadeDelayId = Timer.Instance.StartDelay(0.5f, true, new Timer.DelayFinishDelegate(onDelayFinish), null);
                    }
                    else
                    {
                        SetFadePercent(mPercent);
                    }
                }
            }
            else
            {
                //没有效果依赖，强制设置
                mPercent = actualPercent;
                // Within SetPercent, only this branch stores the new absorb value directly.
                mAbsorbHPPercent = hpAbsorbPercent;
                mSlider.value = mPercent;
                if (mFadeTween.IsChanging())
                {
                    mFadeTween.FinishChanging(false, false);
                }

                if (mIsFadeDelaying)
                {
                    mIsFadeDelaying = false;
                    Timer.Instance.StopDelay(mFadeDelayId, false);
                }
                // The fade bar snaps to HP with no lag.
                SetFadePercent(mPercent);
            }
        }

        /// <summary>
        /// Each call advances every running tween once and redraws the overlays; later blocks
        /// overwrite the absorb region set by earlier ones in the same call.
        /// </summary>
        void Update()
        {
            //更新吸收显示
            if (mFadeAbsorbHPTween.IsChanging())
            {
                mFadeAbsorbHPTween.Update();
                
                // Strip drawn from the tween value up to the HP edge, e.g. HP 0.5 and current 0.3
                // give absorb 0.2 and region 0.3 to 0.5.
                if (mFadeAbsorbHPTween.current > 0f)
                {
                    mAbsorbHPPercent = mPercent - mFadeAbsorbHPTween.current;
                    msTmpVec4.Set(mPercent - mAbsorbHPPercent, 0,
                        mPercent, 1f);
                    mHPAbsorbSprite.drawRegion = msTmpVec4;
                }

                mFadeAbsorbHPTween.CheckFinish();
            }

            //更新fadeSprite的效果
            if (mFadeTween.IsChanging())
            {
                mFadeTween.Update();
                SetFadePercent(mFadeTween.current);
                mFadeTween.CheckFinish();
            }

            //更新加血效果
            if (mAddBloodTween.IsChanging())
            {
                // mPercent follows the tween. The absorb strip then covers the whole bar if absorb
                // exceeds HP, and otherwise ends 0.02 past the HP edge, e.g. HP 0.6 and absorb 0.2
                // give 0.4 to 0.62.
                mAddBloodTween.Update();
                mPercent = mAddBloodTween.current;
                mSlider.value = mPercent;
                mAddBloodTween.CheckFinish();

                //血增期间设置吸收条显示
                if (mPercent < mAbsorbHPPercent - 0.0001f)
                {
                    msTmpVec4.Set(0,0, mPercent, 1f);
                }
                else
                {
                   msTmpVec4.Set(mPercent - mAbsorbHPPercent, 0, mPercent + 0.02f, 1f);
                }
                    mHPAbsorbSprite.drawRegion = msTmpVec4;

            }

            //血减期间设置吸收条显示
            if (mHPAbsorbSprite.gameObject.activeSelf)
            {

                // Same rule as during a heal, applied on every call while the strip is shown.
                if (mAbsorbHPPercent > mPercent - 0.0001f)
                {
                    msTmpVec4.Set(0, 0, mPercent, 1f);
                }
                else
                {
                    msTmpVec4.Set(mPercent - mAbsorbHPPercent, 0, mPercent + 0.02f, 1f);
                }
                mHPAbsorbSprite.drawRegion = msTmpVec4;
            }

            //吸收hp显示
            if (mAbsorbHPPercent > 0.0001f && mHPAbsorbSprite.gameObject.activeSelf == false)
            {
                // Activated here, so a newly shown strip gets its region on the next call; it is
                // hidden again once the value is 0.0001 or less.
                mHPAbsorbSprite.gameObject.SetActive(true);
            }
            else if (mAbsorbHPPercent <= 0.0001f && mHPAbsorbSprite.gameObject.activeSelf == true)
            {
                mHPAbsorbSprite.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Keeps the fade bar from falling below HP. A lower value finishes any fade tween, pins
        /// the bar to mPercent and hides it; otherwise the bar is shown from 0 to the new value
        /// unless that value is under 0.001.
        /// </summary>
        private void SetFadePercent(float newFadePercent)
        {
            bool isShowFadeSprite;
            if (newFadePercent < mPercent - 0.0001f)
            {
                if (mFadeTween.IsChanging())
                {
                    mFadeTween.FinishChanging(false, false);
                }
                mFadePercent = mPercent;
                isShowFadeSprite = false;
            }
            else
            {
                mFadePercent = newFadePercent;
                if (mFadePercent < 0.001f)
                {
                    isShowFadeSprite = false;
                }
                else
                {
                    isShowFadeSprite = true;
                }
            }

            if (isShowFadeSprite != fadeForeSprite.cachedGameObject.activeSelf)
            {
                NGUITools.SetActiveSelf(fadeForeSprite.cachedGameObject, isShowFadeSprite);
            }
            if (isShowFadeSprite)
            {
                msTmpVec4.Set(0, 0, mFadePercent, 1f);
                fadeForeSprite.drawRegion = msTmpVec4;

            }

        }

        /// <summary>
        /// Only stores the value; Update shows the strip once it exceeds 0.0001.
        /// </summary>
        public void AttachAbsorbHPHud(float hpAbsorbPercent)
        {
            mAbsorbHPPercent = hpAbsorbPercent;
        }

        /// <summary>
        /// Hides the strip but keeps mAbsorbHPPercent, so Update shows it again while that value
        /// stays above 0.0001.
        /// </summary>
        public void DetachAbosrbHPHud()
        {
            mHPAbsorbSprite.gameObject.SetActive(false);
        }

    }
}
