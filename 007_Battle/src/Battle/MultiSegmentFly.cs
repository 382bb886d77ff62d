/*
 * Plays a keyframed animation of position, scale and alpha on a HUD widget. Fly resets every
 * segment to NotReady, applies the start scale, offset and alpha at the base position, and starts
 * the clock. Each Update advances every segment by the time since Fly. Once all segments report
 * Finish, it stops and calls the finish delegate once. Offsets are relative to mBaseOffset, which
 * SetNewBaseOffset moves so the word can track a target. Init must run before Fly.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Battle
{
    public class MultiSegmentFly : MonoBehaviour
    {
        public delegate void FlyOverDelegate();

        public enum SegmentType
        {
            Scale,
            Offset,
            Alpha,
        }

        [System.Serializable]
        public class OffsetSegment
        {
            public Vector2 startOffset;
            public Vector2 destOffset;            
        }

        [System.Serializable]
        public class ScaleSegment
        {
            public float startScale;
            public float destScale;
        }

        [System.Serializable]
        public class AlphaSegment
        {
            public float startAlpha;
            public float destAlpha;
        }

        private enum Status
        {
            NotReady,
            Executing,
            Finish,
        }
        
        [System.Serializable]
        public class Segment
        {
            public SegmentType segmentType;
            public ScaleSegment scaleSegment;
            public OffsetSegment offsetSegment;
            public AlphaSegment alphaSegment;
            public float startTime;
            public float finishTime;
        }
              
        private FlyOverDelegate mFlyOverDel;

        public FixedPosition actorDummyPoint;
        public float startScale;
        public Vector2 startOffset;
        public float startAlpha;
        public List<Segment> segmentList;

        private Vector3 mTmpVec3 = Vector3.zero;
        /// <summary>
        /// One status for each entry of segmentList, rebuilt by each Fly.
        /// </summary>
        private List<Status> mSegmentStatusList;
        
        private bool mIsFlying;
        private Transform mCachedTransform;
        private Vector2 mBaseOffset;
        private float mStartTime;
        private UIWidget mUIWidget;

        public void Init()
        {
            mCachedTransform = transform;
            mIsFlying = false;
            mSegmentStatusList = new List<Status>();
            mUIWidget = gameObject.GetComponent<UIWidget>();
        }

        public void Restore()
        {
            mIsFlying = false;
            // With the callback dropped, a fly stopped here never reports its end.
            mFlyOverDel = null;
        }

        public void Fly(Vector2 baseOffset, FlyOverDelegate del)
        {
            mIsFlying = true;
            mTmpVec3.Set(baseOffset.x, baseOffset.y, 0);
            mCachedTransform.localPosition = mTmpVec3;
            mBaseOffset = baseOffset;
            
            mSegmentStatusList.Clear();
            for(int i=0; i<segmentList.Count; i++)
            {
                mSegmentStatusList.Add(Status.NotReady);
            }
            
            mFlyOverDel = del;
            
            mTmpVec3.Set(startScale, startScale, 1);
            mCachedTransform.localScale = mTmpVec3;
            mTmpVec3.Set(baseOffset.x+startOffset.x, baseOffset.y+startOffset.y, 0);
            mCachedTransform.localPosition = mTmpVec3;
            mUIWidget.alpha = startAlpha;
            mStartTime = Time.time;
        }

        public void SetNewBaseOffset(Vector2 baseOffset)
        {
            // Shifts the current position by how far the base moved, so the animated offset is
            // kept. For example, moving the base from (100,50) to (110,50) moves the word 10 units
            // right.
            Vector2 distOffset = baseOffset - mBaseOffset;
            mTmpVec3 = mCachedTransform.localPosition;
            mTmpVec3.x += distOffset.x;
            mTmpVec3.y += distOffset.y;
            mCachedTransform.localPosition = mTmpVec3;

            mBaseOffset = baseOffset;
        }

        public bool IsFlying()
        {
            return mIsFlying;
        }
        
        void Update()
        {
            if(!mIsFlying)
            {
                return;
            }
            
            float curUseTime = Time.time - mStartTime;

            int finishCount = 0;
            int segmentCount = segmentList.Count;
            for(int i=0; i<segmentCount; i++)
            {
                mSegmentStatusList[i] = ExecuteSegment(segmentList[i], curUseTime, mSegmentStatusList[i]);
                if(mSegmentStatusList[i] == Status.Finish)
                {
                    finishCount++;
                }
            }

            // An empty segmentList gives 0 == 0 on the first Update, so such a fly ends one frame
            // after it starts.
            if(finishCount == segmentCount)
            {
                mIsFlying = false;
                if(mFlyOverDel != null)
                {
                    mFlyOverDel();
                }
            }
        }
        
        private Status ExecuteSegment(Segment segment, float curTime, Status status)
        {
            if(status == Status.Finish)
            {
                return status;
            }

            bool executeThisFrame = false;
            float percent = 0;

            if(status == Status.NotReady)
            {
                // A segment does nothing until its startTime has passed, so the start values set
                // by Fly hold until then.
                if(curTime > segment.startTime)
                {
                    executeThisFrame = true;
                    status = Status.Executing;
                }
                else
                {
                    executeThisFrame = false;
                }
            }

            // Falls through from the NotReady branch, so a segment that starts this frame is also
            // applied this frame.
            if(status == Status.Executing)
            {
                executeThisFrame = true;
                if(curTime > segment.finishTime)
                {
                    status = Status.Finish;
                    percent = 1;
                }
                else
                {
                    // For example, startTime 0.2 and finishTime 0.6 at 0.3 s give 0.25.
                    percent = (curTime - segment.startTime ) / (segment.finishTime - segment.startTime);
                }
            }

            if(executeThisFrame)
            {
                // Segments of the same type that overlap in time write the same property, and the
                // later one in the list wins for that frame.
                switch (segment.segmentType)
                {
                    case SegmentType.Offset:
                        // Interpolates from start to dest and adds the result to the base: start
                        // (0,0) and dest (0,40) at 0.25 give 10 units above the base.
                        Vector2 distOffset = percent * (segment.offsetSegment.destOffset - segment.offsetSegment.startOffset) + segment.offsetSegment.startOffset;
                        mTmpVec3.Set(mBaseOffset.x + distOffset.x, mBaseOffset.y + distOffset.y, 0);
                        mCachedTransform.localPosition = mTmpVec3;
                        break;
                    case SegmentType.Scale:
                        float distScale = percent * (segment.scaleSegment.destScale - segment.scaleSegment.startScale) + segment.scaleSegment.startScale;
                        mTmpVec3.Set(distScale, distScale, 1);
                        mCachedTransform.localScale = mTmpVec3;
                        break;
                    case SegmentType.Alpha:
                        float distAlpha = percent * (segment.alphaSegment.destAlpha - segment.alphaSegment.startAlpha) + segment.alphaSegment.startAlpha;
                        mUIWidget.alpha = distAlpha;
                        break;
                }
            }

            return status;
        }
    }
}
