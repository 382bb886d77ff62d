/*
 * Moves a transform straight up after a pause and signals when it is done. Fly places it and
 * enters Stay. Update switches to Fly once stayDuration has passed, raises it for duration
 * seconds, then returns to NONE and raises flyOverEvent.
 */
using UnityEngine;

namespace Battle
{
    public class FlyUp : EntBase
    {
        public delegate void FlyOverDelegate();
        public event FlyOverDelegate flyOverEvent;

        private enum Status
        {
            NONE,
            Stay,
            Fly,
        }

        private Status mStatus;

        public float stayDuration;
        public float speed;
        public float duration;

        private float mStartTime;
        private Vector3 mStartLocalPos;
        private Vector3 mTmpVec3;

        void Start()
        {
            Init();
        }

        protected override void onInit()
        {
            mStatus = Status.NONE;
        }

        protected override void onRelease()
        {

        }

        public void Fly(Vector3 localPos)
        {
            mStatus = Status.Stay;
            mStartTime = Time.time;
            cachedTransform.localPosition = localPos;
            mStartLocalPos = localPos;
        }

        public void UpdateNewStartLocalPos(Vector3 localPos)
        {
            mStartLocalPos = localPos;
        }

        public bool IsFlying()
        {
            // True during both the pause and the rise.
            return mStatus != Status.NONE;
        }

        void Update()
        {
            if (mStatus == Status.Stay)
            {
                float curTime = Time.time;
                float onMatTime = curTime - mStartTime;
                if (onMatTime > stayDuration)
                {
                    mStatus = Status.Fly;
                    // Carries the overshoot into the rise: with stayDuration 0.5 and 0.52 s
                    // elapsed, the rise starts 0.02 s in. The Fly branch below also runs in this
                    // same frame.
                    mStartTime = curTime - (onMatTime - stayDuration);
                }
            }

            if (mStatus == Status.Fly)
            {
                float onMatTime = Time.time - mStartTime;
                if (onMatTime < duration)
                {
                    // Height is rise time multiplied by speed. For example, 0.3 s at speed 100
                    // gives 30 units above mStartLocalPos, which UpdateNewStartLocalPos can move
                    // without restarting the timer.
                    mTmpVec3.Set(0, onMatTime * speed, 0);
                    cachedTransform.localPosition = mStartLocalPos + mTmpVec3;
                }
                else
                {
                    // The final frame sets no position, so the object stays where the previous
                    // frame left it.
                    mStatus = Status.NONE;
                    if (flyOverEvent != null)
                    {
                        flyOverEvent();
                    }
                }
            }
        }
    }
}
