/*
 * Base for HUD words that fly near a followed transform. Fly stores the camera, target and offset,
 * and projects the target into NGUI coordinates. It then copies the named style's start values and
 * segments from the shared FlyWordCfgMgr template into this instance's MultiSegmentFly and starts
 * it. Update re-projects the target each frame so the word tracks it, and the finish callback
 * passes back this FlyWord.
 */
using UnityEngine;

namespace Battle
{
    public class FlyWord : EntBase
    {
        public delegate void FlyOverDelegate(FlyWord flyWord);
        
        public MultiSegmentFly multiSegmentFly;
        
        private FlyOverDelegate mFlyOverDelegate;
        private Camera mCam;
        private Transform mFollowTrans;

        private bool mAlwaysFollow;
        private Vector2 mOffset;
        private Vector2 mTmpNguiPos;


        override protected void onInit()
        {
            mAlwaysFollow = false;
            multiSegmentFly.Init();
        }

        public void Restore()
        {
            mAlwaysFollow = false;
            mFollowTrans = null;
            multiSegmentFly.Restore();
        }

        override protected void onRelease()
        {

        }

        private void FlyOverCB()
        {
            if(mFlyOverDelegate != null)
            {
                mFlyOverDelegate(this);
            }
        }

        protected void Fly(Camera cam, Transform followTrans, Vector2 offset, string flyWordStyle, bool alwaysFollow, FlyOverDelegate del)
        {
            mCam = cam;
            mFollowTrans = followTrans;
            mAlwaysFollow = alwaysFollow;
            mOffset = offset;
            mFlyOverDelegate = del;

            mTmpNguiPos = Util.CaculateNguiPos(cam, followTrans, offset, BattleGlobal.nguiScreenHeight);

            MultiSegmentFly tmpMultiSegmentFly = FlyWordCfgMgr.Instance.GetMultiSegmentFly(flyWordStyle);
            // The values are copied so that the shared template itself is never animated.
            // segmentList is assigned by reference, so the list object is shared with the
            // template.
            multiSegmentFly.actorDummyPoint = tmpMultiSegmentFly.actorDummyPoint;
            multiSegmentFly.startScale = tmpMultiSegmentFly.startScale;
            multiSegmentFly.startOffset = tmpMultiSegmentFly.startOffset;
            multiSegmentFly.startAlpha = tmpMultiSegmentFly.startAlpha;
            multiSegmentFly.segmentList = tmpMultiSegmentFly.segmentList;
            
            multiSegmentFly.Fly(mTmpNguiPos, FlyOverCB);
        }

        void Update()
        {
            // With alwaysFollow set, the word keeps tracking the target even after the flight has
            // ended.
            if(mAlwaysFollow || (multiSegmentFly.IsFlying()))
            {
                multiSegmentFly.SetNewBaseOffset(Util.CaculateNguiPos(mCam, mFollowTrans, mOffset, BattleGlobal.nguiScreenHeight));
            }
        }
    }
}
