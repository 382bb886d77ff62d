/*
 * Gives a transform a quick punch. TakeEffect snaps it to scale 1, grows it to 4 in 0.1 s, then
 * shrinks it back to 1 in 0.2 s. This component's Update steps the tween, and the finish callback
 * of the first half starts the second half.
 */
using UnityEngine;

namespace Battle
{
    public class ScaleDown : MonoBehaviour
    {
        /// <summary>
        /// Peak scale factor of the punch, shared by all instances.
        /// </summary>
        static private float msBigScale = 4.0f;


        private Transform mCachedTrans;
        private Vector3 mTmpVec3;

        private UTweenFloat mScaleTween;

        private bool mInited;

        private bool mTakingEffect;

        /// <summary>
        /// Start, OnEnable and TakeEffect all call this lazy setup, so TakeEffect works even before
        /// the component has started.
        /// </summary>
        private void Init()
        {
            mCachedTrans = transform;
            mScaleTween = new UTweenFloat();
            mTmpVec3 = new Vector3(0, 0, 0);

            mTakingEffect = false;
        }

        void Start()
        {
            if(!mInited)
            {
                Init();
                mInited = true;
            }
        }

        void OnEnable()
        {
            if(!mInited)
            {
                Init();
                mInited = true;
            }
        }
        
        public void TakeEffect()
        {
            if(!mInited)
            {
                Init();
                mInited = true;
            }

            mTakingEffect = true;

            // Calling again mid-effect ends the running tween before restarting from scale 1.
            if(mScaleTween.IsChanging())
            {
                mScaleTween.FinishChanging(false, false);
            }
        
            mTmpVec3.Set(1, 1, 1);
            mCachedTrans.localScale = mTmpVec3;
            mScaleTween.from =1;
            mScaleTween.to = msBigScale;
            mScaleTween.Start(0.1f, true, UTween.TweenMode.Linear, onScaleToBigFinish, null);
        }

        private void onScaleToBigFinish(object userData)
        {
            // Only the grow half chains into the shrink half. If the effect was cleared meanwhile,
            // the scale just resets to 1.
            if(mTakingEffect)
            {
                mTmpVec3.Set(msBigScale, msBigScale, 1);
                mCachedTrans.localScale = mTmpVec3;
                mScaleTween.from = msBigScale;
                mScaleTween.to = 1;
                mScaleTween.Start(0.2f, true, UTween.TweenMode.Linear, onScaleToStdFinish, null);
            }
            else
            {
                mTmpVec3.Set(1, 1, 1);
                mCachedTrans.localScale = mTmpVec3;
            }
        }

        private void onScaleToStdFinish(object userData)
        {
            // After this, Update stops stepping the tween.
            mTakingEffect = false;
        }

        void OnDisable()
        {
        }
        
        void Update()
        {
            if (mTakingEffect)
            {
                if (mScaleTween.IsChanging())
                {
                    mScaleTween.Update();

                    float newScaleAmount = mScaleTween.current;
                    mTmpVec3.Set(newScaleAmount, newScaleAmount, 1);
                    mCachedTrans.localScale = mTmpVec3;

                    mScaleTween.CheckFinish();
                }
            }
        }
    }
}
