/*
 * Runs a battle camera that orbits a focus point by turning a generated parent transform about the
 * up axis. It also has a special mode in which the camera is detached and scripted through focus
 * blending, tracing and keyed move clips. Init must run first: it caches the transform, computes
 * the focus point, builds the parent, zoom and animation parts, and leaves the object inactive
 * until SetCameraActive(true). The owner then calls DoUpdate (orbit, inertia, bounce, transform
 * lerp, shake, zoom) and DoLateUpdate (special-mode look-at and focus blending) each frame, and
 * both do nothing while inactive. Callers pass finish delegates, which run when their action
 * completes, is superseded, or is cut short by StopAllWaitings.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Battle
{
    /// <summary>
    /// Has no Unity update callbacks of its own, so every frame of work depends on the owner
    /// calling DoUpdate and DoLateUpdate.
    /// </summary>
    public class BattleCamera : MonoBehaviour
    {
        /// <summary>
        /// Smooth time in seconds given to SmoothDampAngle in UpdateBattleCamera; a smaller value
        /// makes mAngle follow mTargetAngle faster.
        /// </summary>
        float mRotateBattleSmooth = 0.1f;
        /// <summary>
        /// Extra degrees beyond the 10-degree overshoot that RotateBattleCamera lets mTargetAngle
        /// reach on either side; with a limit of 60 and the default 45, the range is [-115, 55].
        /// </summary>
        public float mMinCameraAdjustAngle = 45f;
        public float mMaxCameraAdjustAngle = 45f;

        Transform mCachedTrans;
        Vector3 mInitPos;
        Quaternion mInitRot;
        GameObject mCachedGameObj;
        Camera cachedCamera;
        /// <summary>
        /// World point where the camera's forward ray meets the plane z = centerPoint.z; the
        /// generated parent sits here, so turning the parent orbits the camera about it.
        /// </summary>
        Vector3 mCameraFocusPoint;
        /// <summary>
        /// Parent local rotation taken at Init (identity); every orbit pose is written as mBaseQuat
        /// * AngleAxis(angle, up).
        /// </summary>
        Quaternion mBaseQuat;
        /// <summary>
        /// Committed orbit angle in degrees. It is held in [-mCameraAngleLimit, 0] except while
        /// dragging, when it may go up to 10 degrees past either end.
        /// </summary>
        float mAngle;
        /// <summary>
        /// Width of the orbit range in degrees, set by CaculateCamAngleLimit; it stays 0 until that
        /// call, which pins the orbit at 0 apart from overshoot.
        /// </summary>
        float mCameraAngleLimit;
        bool mIsRotateActive;
        /// <summary>
        /// Set while the parent rotation lags mAngle or an inertia or bounce motion is running;
        /// DoUpdate keeps stepping the angle while it is set.
        /// </summary>
        bool mCameraNeedUpdateInRotateMode;
        Vector3 mUpVec3;
        Transform mCameraParentTrans;
        CameraShake mCameraShake;
        bool mIsInSpecialMode;
        Animation mCachedCameraAnim;
        /// <summary>
        /// State of MoveAnimClip; its speed is reset to 1/Time.timeScale every late update.
        /// </summary>
        AnimationState mCamAnimState;
        CameraActionFinishDelegate mChangePosFinishDel;
        /// <summary>
        /// Counter bumped by each ModifyAndExecuteMoveAnim call so a timer callback can tell
        /// whether a newer move clip replaced its own.
        /// </summary>
        int mMoveAnimSerial;
        bool mIsInFocusMode;
        BattleCameraChangeFocusMode mFocusChangeMode;
        bool mIsInFocusSwitchingPhase;
        Transform mFocusTrans;
        float mFocusHeightOffset;
        Quaternion mChangeFocusStartRot;
        float mChangeFocusStartTime;
        float mChangeFocusTotalTime;
        /// <summary>
        /// Scratch transform placed at a point focus, so point and transform focus share the same
        /// look-at path.
        /// </summary>
        Transform mTempFocusTrans;
        CameraActionFinishDelegate mChangeFocusFinishDel;
        bool mIsInTraceMode;
        Transform mTraceTrans;
        /// <summary>
        /// Parent used while tracing; DoLateUpdate moves it to the traced transform so the camera
        /// keeps its offset from that transform.
        /// </summary>
        Transform mParentTraceTrans;
        /// <summary>
        /// World pose saved by EnterSpecialMode and put back by ExitSpecialMode.
        /// </summary>
        Vector3 mOrgCamPos;
        Quaternion mOrgCamRot;
        bool mIsChangingTrans;
        Vector3 mChangeTransStartPos;
        Quaternion mChangeTransStartRot;
        Vector3 mChangeTransDestPos;
        Quaternion mChangeTransDestRot;
        float mChangeTransTotalTime;
        float mChangeTransStartTime;
        ChangeCamTransFinishDelegate mChangeTransormFinishDel;
        /// <summary>
        /// Passed back unchanged to mChangeTransormFinishDel together with this camera.
        /// </summary>
        object mChangeCamTransUserData;
        CameraZoom mCamZoom;

        Vector3 mTmpVec3UP = Vector3.up;
		/// <summary>
		/// Angle that UpdateBattleCamera eases mAngle toward; the instant, inertia and gradual
		/// paths set it equal to mAngle so the easing does not pull back.
		/// </summary>
		float mTargetAngle;
		float mFadeValue;

        bool mActive;
        /// <summary>
        /// mIsRotating, mDestAngle, mRotStartTime and mRotTime describe the timed turn started by
        /// RotateCameraGradually.
        /// </summary>
        bool mIsRotating;
        float mDestAngle;
        float mRotStartTime;
        float mRotTime;
        RotateNormCamFinishDelegate mRotateNormCamFinishDel;

        BattleMotionBlur mMotionBlur;
        
        public delegate void CameraActionFinishDelegate();
        public delegate void ChangeCamTransFinishDelegate(BattleCamera battleCam, object userData);
        public delegate void CameraShakeFinishDelegate();
        public delegate void RotateNormCamFinishDelegate();

        public GameObject brightCamGameObj;
        public GameObject darkQuad;
        Material mDarkQuadMat;

        bool mBackupRotActive;
        bool mBackupZoomActive;
        /// <summary>
        /// Copy of the ResultCamera child, kept until DestoryClonedCamUsedForResult.
        /// </summary>
        GameObject mClonedCamUsedForResultBkg;

        /// <summary>
        /// iTweenEvent components on this object, played together as the fight-end camera animation
        /// and stopped by Restore.
        /// </summary>
        iTweenEvent[] mFightEndAnimItweenEvtArr;
        ChangeCamTransFinishDelegate mFightEndAnimFinishDel;

        /// <summary>
        /// Alpha of the dark quad's material; requires Init to have cached the material.
        /// </summary>
        public float darkValue
        {
			get { return mDarkQuadMat.color.a; }
			set 
			{
				// Color is a struct returned by value, so it is copied, changed and written back;
				// setting .a on the property itself would not reach the material.
				Color color = mDarkQuadMat.color; 
				color.a = value;
				mDarkQuadMat.color = color;
			}        
        }

        AudioListener mAudioListener;


        ///////////////////////

        float mNewRotateSpeed;
        /// <summary>
        /// mIsInBounceStatus marks the angle as past a bound; mIsInReleaseStatus marks the drag as
        /// released, so DoUpdate springs it back.
        /// </summary>
        bool mIsInBounceStatus;
        bool mIsInReleaseStatus;
        /// <summary>
        /// Per-frame speed gain toward the bound that was crossed: overshoot times mHuKeVal. With
        /// limit 60 and a predicted angle of -66, it is (-60 + 66) * 0.03 = 0.18.
        /// </summary>
        float mBounceAcc;
        float mHuKeVal;
        /// <summary>
        /// Scratch vector holding (0, focus height offset, 0) for the look-at target.
        /// </summary>
        Vector3 mTmpPos;
        bool mRotateBattleCamera;
        float mRotateBattleVelocity;

        /// <summary>
        /// Must run before any other member. It places the camera, sets one field of view on this
        /// camera and on six child cameras looked up by name, and leaves the object inactive.
        /// </summary>
        public void Init(Vector3 pos, Quaternion rot, Vector3 centerPoint, float fieldOfView)
        {
            gameObject.SetActive(true);
            
            mCachedTrans = transform;
            mCachedTrans.position = pos;
            mCachedTrans.rotation = rot;
            
            mInitPos = pos;
            mInitRot = rot;

            mCachedGameObj = gameObject;
            cachedCamera = camera;

            cachedCamera.fieldOfView = fieldOfView;
            // Expects children named TerrainCamera, DepthCamera, BrightCamera and ResultCamera,
            // and the last to hold ResultDepthCamera and ResultTerrainCamera.
            mCachedTrans.FindChild("TerrainCamera").camera.fieldOfView = fieldOfView;
            mCachedTrans.FindChild("DepthCamera").camera.fieldOfView = fieldOfView;
            mCachedTrans.FindChild("BrightCamera").camera.fieldOfView = fieldOfView;
            Transform resultCamTrans = mCachedTrans.FindChild("ResultCamera");
            resultCamTrans.camera.fieldOfView = fieldOfView;
            resultCamTrans.FindChild("ResultDepthCamera").camera.fieldOfView = fieldOfView;
            resultCamTrans.FindChild("ResultTerrainCamera").camera.fieldOfView = fieldOfView;

            // The focus point is computed from the pose just set, before the camera is reparented.
            CalculateCameraFocusPoint(centerPoint);

            // The new parent takes the camera's old parent and sits at the focus point. Because
            // setting Transform.parent keeps the world pose, reparenting leaves the camera where
            // it is while making it orbit the focus point.
            GameObject cameraParent = new GameObject("CameraParent");
            cameraParent.SetActive(true);
            mCameraParentTrans = cameraParent.transform;
            mCameraParentTrans.parent = mCachedTrans.parent;
            mCameraParentTrans.position = mCameraFocusPoint;
            mCameraParentTrans.localRotation = Quaternion.identity;
            mCameraParentTrans.localScale = Vector3.one;

            mCachedTrans.parent = mCameraParentTrans;

            mBaseQuat = mCameraParentTrans.localRotation;
            
            mAngle = 0;
            mIsRotateActive = true;
            mUpVec3.Set(0, 1, 0);
            
            mCameraShake = GetComponent<CameraShake>();

            // An empty clip is registered under MoveAnimClip so the later Stop, RemoveClip and
            // IsPlaying calls find a clip by that name.
            mCachedCameraAnim = cachedCamera.gameObject.AddComponent<Animation>();
            AnimationClip anim = new AnimationClip();
            mCachedCameraAnim.AddClip(anim, "MoveAnimClip");
      
            mIsInSpecialMode = false;
            mIsInFocusMode = false;
            mIsInFocusSwitchingPhase = false;
            mTempFocusTrans = new GameObject("TempFocusTrans").transform;

            mTraceTrans = null;
            mParentTraceTrans = new GameObject("CameraParentTrace").transform; ;

            mCameraNeedUpdateInRotateMode = true;

            mIsChangingTrans = false;

            // Restore destroys this zoom and builds it again with the same arguments.
            mCamZoom = CameraZoom.CreateGameObj(null, mCachedTrans, 10.0f, 9.0f, 15.0f);
            mCamZoom.Open();

            mIsRotating = false;

            // A BattleMotionBlur component must exist on this object; it starts disabled.
            mMotionBlur = mCachedGameObj.GetComponent<BattleMotionBlur>();
            mMotionBlur.enabled = false;

            mActive = false;
            mCachedGameObj.SetActive(false);

            // Renderer.material gives this renderer its own material instance, so the alpha change
            // affects only this quad.
            mDarkQuadMat = darkQuad.renderer.material;
            Color color4Init = mDarkQuadMat.color;
            color4Init.a = 0;
            mDarkQuadMat.color = color4Init;

            mFightEndAnimItweenEvtArr = GetComponents<iTweenEvent>();

            // An AudioListener is added only when none is present.
            mAudioListener = mCachedGameObj.GetComponent<AudioListener>();
            if (mAudioListener == null)
            {
                mAudioListener = mCachedGameObj.AddComponent<AudioListener>();
            }

            mNewRotateSpeed = 0;
            mIsInBounceStatus = false;
            mIsInReleaseStatus = false;
            mBounceAcc = 0;
            // Factor that turns overshoot degrees into bounce acceleration; see mBounceAcc.
            mHuKeVal = 0.03f;
        }

        /// <summary>
        /// Returns the camera to its post-Init state for reuse. It zeroes angles, turns modes off,
        /// drops pending delegates without calling them, puts the camera back under the parent at
        /// its initial pose, and deactivates it.
        /// </summary>
        public void Restore()
        {
            mAngle = 0;
            mTargetAngle = 0;
            mRotateBattleVelocity = 0;
            mIsRotateActive = true;
            mCameraNeedUpdateInRotateMode = true;

            mCameraShake.Restore();

            mIsInSpecialMode = false;
            mCachedCameraAnim.Stop("MoveAnimClip");
            mCachedCameraAnim.RemoveClip("MoveAnimClip");
            // The clip is swapped for a fresh empty one, which drops any curves added by
            // ModifyAndExecuteMoveAnim.
            AnimationClip anim = new AnimationClip();
            mCachedCameraAnim.AddClip(anim, "MoveAnimClip");
            mCamAnimState = null;
            mChangePosFinishDel = null;    
            mIsInFocusMode = false;
            mIsInFocusSwitchingPhase = false;
            mChangeFocusFinishDel = null;
            mIsInTraceMode = false;
            mTraceTrans = null;

            mIsChangingTrans = false;
            mChangeTransormFinishDel = null;
            mChangeCamTransUserData = null;
            
            // The zoom is destroyed and recreated rather than reset in place.
            mCamZoom.Stop();
            Object.Destroy(mCamZoom.gameObject);
            mCamZoom = CameraZoom.CreateGameObj(null, mCachedTrans, 10.0f, 9.0f, 15.0f);
            mCamZoom.Open();

            // Identity matches mBaseQuat from Init. The parent is set before the pose, so the
            // saved world position and rotation land where they were at Init.
            mCameraParentTrans.localRotation = Quaternion.identity;
            mParentTraceTrans.position = Util.zeroVec3;
            mCachedTrans.parent = mCameraParentTrans;
            mCachedTrans.position = mInitPos;
            mCachedTrans.rotation = mInitRot;

            mIsRotating = false;

            // Motion blur is touched only off the OSX web player, the same test
            // SetScreenEffectActive uses.
            if (Application.platform != RuntimePlatform.OSXWebPlayer)
            {
                mMotionBlur.enabled = false;
            }

            mActive = false;
            mCachedGameObj.SetActive(false);

            brightCamGameObj.SetActive(false);
            
            darkQuad.SetActive(false);            
            Color color = mDarkQuadMat.color;
            color.a = 0.0f;
            mDarkQuadMat.color = color;

            foreach (iTweenEvent iTweenEvt in mFightEndAnimItweenEvtArr)
            {
                iTweenEvt.Stop();
            }
        }

        /// <summary>
        /// Runs once until DestoryClonedCamUsedForResult clears the field. It copies the
        /// ResultCamera child, gives the copy Camera.main's world pose and leaves it at the scene
        /// root.
        /// </summary>
        public void CloneCamForResult()
        {
            if (mClonedCamUsedForResultBkg == null)
            {
                mClonedCamUsedForResultBkg = Object.Instantiate(mCachedTrans.FindChild("ResultCamera").gameObject) as GameObject;
                mClonedCamUsedForResultBkg.SetActive(true);
                Transform mainCamTrans = Camera.main.transform;
                Transform clonedCamTrans = mClonedCamUsedForResultBkg.transform;
                clonedCamTrans.position = mainCamTrans.position;
                clonedCamTrans.rotation = mainCamTrans.rotation;
                clonedCamTrans.localScale = mainCamTrans.localScale;
                clonedCamTrans.parent = null;
            }
        }

        public void DestoryClonedCamUsedForResult()
        {
            Object.Destroy(mClonedCamUsedForResultBkg);
            mClonedCamUsedForResultBkg = null;
        }
        
        /// <summary>
        /// The plane with normal (0,0,-1) through centerPt is z = centerPt.z. For example, a camera
        /// at (0,10,-20) looking along (0,-0.6,0.8) with centre z 0 hits at distance 25, so the
        /// focus is (0,-5,0).
        /// </summary>
        void CalculateCameraFocusPoint(Vector3 centerPt)
        {
            Plane plane = new Plane(new Vector3(0, 0, -1), centerPt);
            Ray ray = new Ray(mCachedTrans.position, mCachedTrans.forward);
            float hitDis;
            plane.Raycast(ray, out hitDis);
            mCameraFocusPoint = ray.GetPoint(hitDis);
        }

        public void SetCamZoomActive(bool active)
        {
            if (active)
            {
                mCamZoom.Open();
            }
            else
            {
                mCamZoom.Stop();
            }
        }

        /// <summary>
        /// Measures the angle between the horizontal direction from focus to camera and world +X,
        /// in [0, 180]. An offset of (0,5,-10) flattens to (0,0,-1), giving 90, so orbiting spans 0
        /// to -90.
        /// </summary>
        public void CaculateCamAngleLimit()
        {            
            Vector3 Pos = mCachedTrans.position - mCameraFocusPoint;
            Pos.y = 0f;
            Pos.Normalize();
            mCameraAngleLimit = Vector3.Angle(Pos, Vector3.right);
        }

        /// <summary>
        /// The camera is detached while the parent rotation resets and is then reattached, so its
        /// world pose is kept and the current view becomes the new zero angle. Clearing the update
        /// flag stops DoUpdate from reapplying the old angle.
        /// </summary>
        public void SetParentAngleToZero()
        {
            mAngle = 0;
            mTargetAngle = 0;
            mCachedTrans.parent = null;
            mCameraParentTrans.localRotation = mBaseQuat;
            mCachedTrans.parent = mCameraParentTrans;
            mCameraNeedUpdateInRotateMode = false;
        }

        public Vector3 ScreenToViewportPoint(Vector3 screenPt)
        {
            return cachedCamera.ScreenToViewportPoint(screenPt);
        }

        /// <summary>
        /// Paired with RecoverCamRotAndZoomActive, which reapplies both saved flags.
        /// </summary>
        public void BackupCamRotAndZoomActive()
        {
            mBackupRotActive = mIsRotateActive;
            mBackupZoomActive = mCamZoom.isActive;
        }

        public void RecoverCamRotAndZoomActive()
        {
            SetRotateActive(mBackupRotActive);
            SetCamZoomActive(mBackupZoomActive);
        }

        /// <summary>
        /// Effective rotate permission: false during special mode or a transform change even when
        /// mIsRotateActive is true. GetRotateActive returns the raw flag instead.
        /// </summary>
        public bool IsRotateActive()
        {
            if (mIsInSpecialMode)
            {
                return false;
            }

            if (mIsChangingTrans)
            {
                return false;
            }

            return mIsRotateActive;
        }

        public bool GetRotateActive()
        {
            return mIsRotateActive;
        }

        public void SetRotateActive(bool active)
        {
            mIsRotateActive = active;
        }

        /// <summary>
        /// Ends a drag. If the angle is back inside [-limit, 0], bouncing stops. Otherwise the
        /// bounce stays set, and DoUpdate springs the angle back from zero speed using mBounceAcc.
        /// </summary>
        public void ReleaseBounce()
        {
            if (mAngle <= 0 && mAngle >= -mCameraAngleLimit)
            {
                mIsInBounceStatus = false;
            }

            mIsInReleaseStatus = true;
            mNewRotateSpeed = 0; 
            mCameraNeedUpdateInRotateMode = true;
        }

        /// <summary>
        /// True when flagged or when mAngle lies outside [-mCameraAngleLimit, 0].
        /// </summary>
        public bool IsInBounceStatus()
        {
            return mIsInBounceStatus || (mAngle > 0 || mAngle < -mCameraAngleLimit);
        }

        /// <summary>
        /// The target is relative to the committed mAngle, not to the previous target. With mAngle
        /// -10 and angle 30, the target is 20, inside the example range [-115, 55].
        /// </summary>
        public void RotateBattleCamera(float angle)
        {
			// calculate the targerAngle
			mTargetAngle = angle + mAngle;
			mTargetAngle = Mathf.Clamp(mTargetAngle, -mCameraAngleLimit - 10 - mMinCameraAdjustAngle, 10 + mMinCameraAdjustAngle );
        }

        public void OnMouseUp()
        {
			// Pulls the target back to the 10-degree overshoot band around [-limit, 0], not to the
			// range itself.
			mTargetAngle = Mathf.Clamp(mAngle, -mCameraAngleLimit - 10, 10);
        }

        /// <summary>
        /// Runs at the start of every DoUpdate outside special mode. It eases mAngle toward
        /// mTargetAngle and stops writing once they differ by less than 0.0001.
        /// </summary>
        public void UpdateBattleCamera()
        {
            if(Mathf.Abs(mTargetAngle - mAngle) >= 0.0001f)
			{
                // Use damp value
	            mAngle = Mathf.SmoothDampAngle(mAngle, mTargetAngle, ref mRotateBattleVelocity, mRotateBattleSmooth);

				// camera calculate again
				Quaternion rotation = Quaternion.AngleAxis(mAngle, Util.upVec3);
				mCameraParentTrans.localRotation = mBaseQuat * rotation;
			}
        }

        /// <summary>
        /// Ignored in special mode, during a transform change, or when rotation is disabled.
        /// Instant calls apply the angle at once. Other calls hand the angle to DoUpdate as a
        /// per-frame speed and detect overshoot from the predicted angle.
        /// </summary>
        public void RotateCamera(float angle, bool instant = false)
        {
            if (mIsInSpecialMode)
            {
                return;
            }

            if (mIsChangingTrans)
            {
                return;
            }

            if (!mIsRotateActive)
            {
                return;
            }

            if (instant)
            {
                mNewRotateSpeed = 0;
                
                mAngle += angle;
                
                if (mAngle > 0)
                {
                    mAngle = 0;
                }
                else if (mAngle < -mCameraAngleLimit)
                {
                    mAngle = -mCameraAngleLimit;
                }
                
                // The angle is written to the parent here, so pending inertia is dropped and the
                // target is synced to keep UpdateBattleCamera from easing back.
                mCameraNeedUpdateInRotateMode = false;
                mTargetAngle = mAngle;
				Quaternion rotation = Quaternion.AngleAxis(mAngle, Util.upVec3);
				mCameraParentTrans.localRotation = mBaseQuat * rotation;
            }
            else
            {
                float angle2Rotate = angle + mAngle;
                // The predicted angle is clamped to the overshoot band. With limit 60, mAngle -58
                // and angle -8, it is -66, which lies past -60, so bounce starts with acceleration
                // 0.18.
                if (angle2Rotate > 10)
                {
                    angle2Rotate = 10;
                }
                else if (angle2Rotate < -mCameraAngleLimit - 10)
                {
                    angle2Rotate = -mCameraAngleLimit - 10;
                }

                if (angle2Rotate > 0)
                {
                    mIsInBounceStatus = true;
                    mIsInReleaseStatus = false;
                    mBounceAcc = (0 - angle2Rotate) * mHuKeVal;
                }
                else if (angle2Rotate < -mCameraAngleLimit)
                {
                    mIsInBounceStatus = true;
                    mIsInReleaseStatus = false;
                    mBounceAcc = (-mCameraAngleLimit - angle2Rotate) * mHuKeVal;
                }
            
                // The raw drag delta becomes the speed; DoUpdate clamps it to ±2 degrees per
                // frame.
                mNewRotateSpeed = angle;
                mCameraNeedUpdateInRotateMode = true;

                // Zoom stops during the drag; DoUpdate reopens it from the inertia branch when no
                // shake is running.
                mCamZoom.Stop();
            }
        }

        /// <summary>
        /// Plays a timed turn to destAngle at rotSpeed degrees per second. It turns player rotation
        /// off, and nothing here turns it back on. For example, -20 to -50 at 60 deg/s takes 0.5 s.
        /// </summary>
        public void RotateCameraGradually(float destAngle, float rotSpeed, RotateNormCamFinishDelegate del)
        {
            // Pending drag motion is flushed to the parent first, and the update flag is cleared
            // so the inertia branch does not run alongside the turn.
            if (mCameraNeedUpdateInRotateMode)
            {
                //需要根据前面设置的旋转角度去重新计算camera.parent的localRotation，然后才能接下来的自动旋转
                Quaternion rotation = Quaternion.AngleAxis(mAngle, Util.upVec3);
                mCameraParentTrans.localRotation = mBaseQuat * rotation;
                mCameraNeedUpdateInRotateMode = false;
            }
            
            SetRotateActive(false);

            mDestAngle = destAngle;
            if (mDestAngle > 0)
            {
                mDestAngle = 0;
            }
            else if (mDestAngle < -mCameraAngleLimit)
            {
                mDestAngle = -mCameraAngleLimit;
            }
            float rotTmp = mDestAngle - mAngle;            
            mRotTime = rotTmp / rotSpeed;
            if (mRotTime < 0)
            {
                mRotTime = -mRotTime;
            }
            // Time.time is scaled time, so the turn slows with Time.timeScale.
            mRotStartTime = Time.time;

            mRotateNormCamFinishDel = del;
            mIsRotating = true;
        }

        /// <summary>
        /// Outside special mode, each frame first eases toward the target, then runs one of: a
        /// transform lerp, a gradual turn, an inertia or bounce step, or a zoom update. Shake is
        /// stepped in every branch except the transform lerp.
        /// </summary>
        public void DoUpdate()
        {
            if (!mActive)
            {
                return;
            }

            if (!mIsInSpecialMode)
            {
                UpdateBattleCamera();

                if (mIsChangingTrans)
                {
                    // Linear lerp on scaled time. When the time is used up, the pose snaps to the
                    // destination, zoom reopens and the finish delegate runs.
                    float elapseTime = Time.time - mChangeTransStartTime;
                    if (elapseTime < mChangeTransTotalTime)
                    {
                        float pct = elapseTime / mChangeTransTotalTime;
                        mCachedTrans.position = Vector3.Lerp(mChangeTransStartPos, mChangeTransDestPos, pct);
                        mCachedTrans.rotation = Quaternion.Slerp(mChangeTransStartRot, mChangeTransDestRot, pct);
                    }
                    else
                    {
                        mIsChangingTrans = false;
                        mCachedTrans.position = mChangeTransDestPos;
                        mCachedTrans.rotation = mChangeTransDestRot;
                        mCamZoom.Open();
                        if (mChangeTransormFinishDel != null)
                        {
                            mChangeTransormFinishDel(this, mChangeCamTransUserData);
                        }
                    }
                }
                else
                {
                    if (mIsRotating)
                    {
                        // mAngle holds the start angle until the end, so the blend is linear. From
                        // -20 toward -50 over 0.5 s, the angle is -35 at 0.25 s.
                        float rotTmp = mDestAngle - mAngle;
                        float rotTime = Time.time - mRotStartTime;
                        if (rotTime < mRotTime)
                        {
                            float currAngle = mAngle + rotTmp * (rotTime / mRotTime);
                            Quaternion rotation = Quaternion.AngleAxis(currAngle, Util.upVec3);
                            mCameraParentTrans.localRotation = mBaseQuat * rotation;
                        }
                        else
                        {
                            Quaternion rotation = Quaternion.AngleAxis(mDestAngle, Util.upVec3);
                            mCameraParentTrans.localRotation = mBaseQuat * rotation;

                            mAngle = mDestAngle;
                            mTargetAngle = mDestAngle;
                            mIsRotating = false;

                            if (mRotateNormCamFinishDel != null)
                            {
                                mRotateNormCamFinishDel();
                            }
                        }
                    }
                    else if (mCameraNeedUpdateInRotateMode)
                    {
                        // Bounce handling while the angle is flagged or beyond [-limit, 0].
                        if (IsInBounceStatus())
                        {
                            if (mIsInReleaseStatus)
                            {
                                // Released: speed grows by mBounceAcc each frame. Once the angle
                                // re-enters the range, it snaps to the nearer bound, because
                                // -mAngle > mAngle + limit means mAngle < -limit/2.
                                mNewRotateSpeed += mBounceAcc;
                                mAngle += mNewRotateSpeed;

                                if (mAngle <= 0 && mAngle >= -mCameraAngleLimit)
                                {
                                    if (-mAngle > mAngle + mCameraAngleLimit)
                                    {
                                        mAngle = -mCameraAngleLimit;
                                    }
                                    else
                                    {
                                        mAngle = 0;
                                    }
                                    mNewRotateSpeed = 0;
                                    mIsInReleaseStatus = false;
                                    mIsInBounceStatus = false;
                                }
                            }
                            else
                            {
                                // Still dragging past a bound: one step of at most 2 degrees,
                                // hard-limited to the 10-degree band. The flag then clears, so
                                // each RotateCamera call yields a single step.
                                if (mNewRotateSpeed < -2)
                                {
                                    mNewRotateSpeed = -2;
                                }
                                else if (mNewRotateSpeed > 2)
                                {
                                    mNewRotateSpeed = 2;
                                }

                                mAngle += mNewRotateSpeed;

                                if (mAngle > 10)
                                {
                                    mAngle = 10;
                                    mNewRotateSpeed = 0;
                                }
                                else if (mAngle < -mCameraAngleLimit - 10)
                                {
                                    mAngle = -mCameraAngleLimit - 10;
                                    mNewRotateSpeed = 0;
                                }

                                mCameraNeedUpdateInRotateMode = false;
                            }
                        }
                        else
                        {
                            // Free inertia: the step is clamped to ±2 and stops dead at a bound;
                            // otherwise 0.1 of friction per frame is applied. A speed of 2 moves 2
                            // + 1.9 + ... + 0.1 = 21 degrees over 20 frames.
                            if (mNewRotateSpeed < -2)
                            {
                                mNewRotateSpeed = -2;
                            }
                            else if (mNewRotateSpeed > 2)
                            {
                                mNewRotateSpeed = 2;
                            }

                            mAngle += mNewRotateSpeed;
                            
                            if (mAngle > 0)
                            {
                                mAngle = 0;
                                mNewRotateSpeed = 0;
                            }
                            else if (mAngle < -mCameraAngleLimit)
                            {
                                mAngle = -mCameraAngleLimit;
                                mNewRotateSpeed = 0;
                            }
                            else if (mNewRotateSpeed < -0.01f)
                            {
                                mNewRotateSpeed += 0.1f;
                                if (mNewRotateSpeed > -0.01f)
                                {
                                    mNewRotateSpeed = 0;
                                }
                            }
                            else if (mNewRotateSpeed > 0.01f)
                            {
                                mNewRotateSpeed -= 0.1f;
                                if (mNewRotateSpeed < 0.01f)
                                {
                                    mNewRotateSpeed = 0;
                                }
                            }

                            if (mNewRotateSpeed < 0.01f && mNewRotateSpeed > -0.01f)
                            {
                                mCameraNeedUpdateInRotateMode = false;
                            }
                        }

                        // The target is synced to the stepped angle, so next frame's
                        // UpdateBattleCamera has nothing to ease.
                        mTargetAngle = mAngle;
                        Quaternion rotation = Quaternion.AngleAxis(mAngle, Util.upVec3);
                        mCameraParentTrans.localRotation = mBaseQuat * rotation;

                        if (!mCameraShake.isShaking && !mCamZoom.isActive)
                        {
                            mCamZoom.Open();
                        }
                    }
                    else
                    {
                        // Idle orbit: the zoom gets its per-frame update unless a shake is
                        // running.
                        if (!mCameraShake.isShaking)
                        {
                            mCamZoom.DoCameraUpdate();
                        }
                    }

                    if (mCameraShake.isShaking)
                    {
                        mCameraShake.DoUpdate();
                    }
                }
            }
        }

        /// <summary>
        /// Works only in special mode. It keeps the move clip in real time, moves the trace parent,
        /// and re-aims at the focus target every frame.
        /// </summary>
        public void DoLateUpdate()
        {
            if (!mActive)
            {
                return;
            }

            if (mIsInSpecialMode)
            {
                if (mCamAnimState != null)
                {
                    // With Time.timeScale 0.5, the speed is 2, so the clip's wall-clock duration
                    // is unchanged.
                    mCamAnimState.speed = 1.0f/Time.timeScale;
                }

                if (mIsInTraceMode && null != mTraceTrans)
                {
                    mParentTraceTrans.position = mTraceTrans.position;
                }

                if (mIsInFocusMode)
                {
                    mTmpPos.Set(0, mFocusHeightOffset, 0);
                    // LookAt first yields this frame's exact aim. During a switch, that rotation
                    // is then blended from the saved start rotation, so a moving focus target is
                    // followed throughout.
                    mCachedTrans.LookAt(mFocusTrans.position + mTmpPos);

                    if (mIsInFocusSwitchingPhase)
                    {
                        // Unscaled time, so focus switches ignore Time.timeScale.
                        float t = (Time.unscaledTime - mChangeFocusStartTime) / mChangeFocusTotalTime;
                        if (t < 1)
                        {
                            float factor;
                            switch (mFocusChangeMode)
                            {
                                case BattleCameraChangeFocusMode.Constant:
                                    factor = t;
                                    break;
                                // Quadratic ease: t 0.25 gives 0.125, and t 0.75 gives 0.75 * 2.5
                                // - 1 = 0.875.
                                case BattleCameraChangeFocusMode.EaseInEaseOut:
                                    if (t < 0.5f)
                                    {
                                        factor = 2 * t * t;
                                    }
                                    else
                                    {
                                        factor = t * (-2 * t + 4) - 1;
                                    }
                                    break;
                                case BattleCameraChangeFocusMode.EaseOut:
                                    // t 0.5 gives 0.75.
                                    factor = t * (2 - t);
                                    break;
                                default:
                                    throw new UnityException("wrong!");
                            }

                            Quaternion rot = mCachedTrans.rotation;
                            mCachedTrans.rotation = Quaternion.Slerp(mChangeFocusStartRot, rot, factor);
                        }
                        else
                        {
                            // The LookAt above has already set the final aim, so ending the switch
                            // needs no snap.
                            mIsInFocusSwitchingPhase = false;

                            if (mChangeFocusFinishDel != null)
                            {
                                mChangeFocusFinishDel();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Jumps every timed action to its end state: transform change, gradual turn, shake,
        /// pending orbit motion and focus switch. callDelegate chooses whether their finish
        /// delegates run. The move clip is not touched.
        /// </summary>
        public void StopAllWaitings(bool callDelegate)
        {
            if (mIsChangingTrans)
            {
                mIsChangingTrans = false;
                mCachedTrans.position = mChangeTransDestPos;
                mCachedTrans.rotation = mChangeTransDestRot;
                mCamZoom.Open();
                if (callDelegate && mChangeTransormFinishDel != null)
                {
                    mChangeTransormFinishDel(this, mChangeCamTransUserData);
                }
            }

            if (mIsRotating)
            {
                Quaternion rotation = Quaternion.AngleAxis(mDestAngle, Util.upVec3);
                mCameraParentTrans.localRotation = mBaseQuat * rotation;

                mAngle = mDestAngle;
                mTargetAngle = mDestAngle;
                mIsRotating = false;

                if (callDelegate && mRotateNormCamFinishDel != null)
                {
                    mRotateNormCamFinishDel();
                }
            }

            mCameraShake.StopAllWaitings(callDelegate);

            // Pending inertia or bounce is dropped, and mAngle is applied as it stands.
            if (mCameraNeedUpdateInRotateMode)
            {
                Quaternion rotation = Quaternion.AngleAxis(mAngle, Util.upVec3);
                mCameraParentTrans.localRotation = mBaseQuat * rotation;
                mCameraNeedUpdateInRotateMode = false;

                mCamZoom.Open();
            }

            if (mIsInFocusMode)
            {
                mTmpPos.Set(0, mFocusHeightOffset, 0);
                mCachedTrans.LookAt(mFocusTrans.position + mTmpPos);

                if (mIsInFocusSwitchingPhase)
                {
                    mIsInFocusSwitchingPhase = false;

                    if (callDelegate && mChangeFocusFinishDel != null)
                    {
                        mChangeFocusFinishDel();
                    }
                }
            }
        }

        public bool isInSpecialMode
        {
            get
            {
                return mIsInSpecialMode;
            }
        }

        /// <summary>
        /// Does nothing if already active. It saves the world pose and detaches the camera so
        /// parent rotation no longer moves it. It also clears focus and trace state and stops zoom,
        /// leaving the orbit angle untouched.
        /// </summary>
        public void EnterSpecialMode()
        {
            if (mIsInSpecialMode)
            {
                return;
            }

            mIsInSpecialMode = true;
            mIsInFocusMode = false;
            mIsInFocusSwitchingPhase = false;
            mIsInTraceMode = false;

            mOrgCamPos = mCachedTrans.position;
            mOrgCamRot = mCachedTrans.rotation;

            mCachedTrans.parent = null;

            mCamZoom.Stop();
        }
   
        public void ExitSpecialMode()
        {
            if (!mIsInSpecialMode)
            {
                return;
            }

            mIsInSpecialMode = false;

            // The parent is restored before the saved world pose, so that pose lands exactly.
            mCachedTrans.parent = mCameraParentTrans;
            mCachedTrans.position = mOrgCamPos;
            mCachedTrans.rotation = mOrgCamRot;
            mIsInTraceMode = false;
            if (mIsInFocusMode)
            {
                mIsInFocusMode = false;
                if (mIsInFocusSwitchingPhase)
                {
                    mIsInFocusSwitchingPhase = false;

                    if (mChangeFocusFinishDel != null)
                    {
                        mChangeFocusFinishDel();
                    }
                }
            }

            if (mCachedCameraAnim.IsPlaying("MoveAnimClip"))
            {
                mCachedCameraAnim.Stop("MoveAnimClip");
            }

            mCamZoom.Open();

            if (mChangePosFinishDel != null)
            {
                // The field is cleared before the call, so a delegate that starts a new move keeps
                // its own delegate.
                CameraActionFinishDelegate changePosFinishDel = mChangePosFinishDel;
                mChangePosFinishDel = null;
                changePosFinishDel();
            }
        }

        /// <summary>
        /// Timer callback for a move clip. Outside special mode, it only runs the delegate carried
        /// in userData. Inside, it first stops the clip and clears the clip state.
        /// </summary>
        void onMoveAnimFinish(object userData)
        {
            CameraActionFinishDelegate cameraActionFinDel;
            if (!mIsInSpecialMode)
            {
                cameraActionFinDel = userData as CameraActionFinishDelegate;
                if (cameraActionFinDel != null)
                {
                    cameraActionFinDel();
                }

                return;
            }

            if (mCachedCameraAnim.IsPlaying("MoveAnimClip"))
            {
                mCachedCameraAnim.Stop("MoveAnimClip");
            }
            mCamAnimState = null;
            mChangePosFinishDel = null;

            cameraActionFinDel = userData as CameraActionFinishDelegate;
            if (cameraActionFinDel != null)
            {
                cameraActionFinDel();
            }
        }

        /// <summary>
        /// Special mode only. A null target detaches the camera to the scene root. Otherwise the
        /// trace parent is moved onto the target before reparenting, so the camera keeps its world
        /// pose and its offset from the target.
        /// </summary>
        public void ChangeTraceEnt(Transform traceTrans)
        {
            if (!mIsInSpecialMode)
            {
                return;
            }

            mTraceTrans = traceTrans;
            if (null == traceTrans)
            {
                mIsInTraceMode = false;
                mCachedTrans.parent = null;
            }
            else
            {
                mIsInTraceMode = true;
                mCachedTrans.parent = null;
                mParentTraceTrans.position = traceTrans.position;
                mCachedTrans.parent = mParentTraceTrans;
            }
        }

        /// <summary>
        /// Outside special mode, the delegate runs at once and nothing changes. An instant change
        /// aims now and calls the delegate. Otherwise the start rotation and unscaled start time
        /// are recorded, and DoLateUpdate blends toward the point.
        /// </summary>
        public void ChangeFocus(Vector3 focusCenter, bool isInstant, float changeTime, BattleCameraChangeFocusMode changeMode, CameraActionFinishDelegate del)
        {
            if (!mIsInSpecialMode)
            {
                if (del != null)
                {
                    del();
                }                
                return;
            }

            // A second call while a switch is running ends the current switch, then goes on to
            // apply the new focus.
            if (mIsInFocusSwitchingPhase)
            {
                mIsInFocusSwitchingPhase = false;
                if (mChangeFocusFinishDel != null)
                {
                    mChangeFocusFinishDel();
                }
            }

            mIsInFocusMode = true;

            mTempFocusTrans.position = focusCenter;
            mFocusTrans = mTempFocusTrans; //以mFocusTrans替换调用者传过来的focusTrans,而不要保存focusTrans，以免产生引用关系
            mFocusHeightOffset = 0;

            if (isInstant)
            {
                mIsInFocusSwitchingPhase = false;

                mCachedTrans.LookAt(focusCenter);

                if (del != null)
                {
                    del();
                }
            }
            else
            {
                mChangeFocusTotalTime = changeTime;
                mChangeFocusStartTime = Time.unscaledTime;
                mChangeFocusStartRot = mCachedTrans.rotation;                    
                mIsInFocusSwitchingPhase = true;
                mFocusChangeMode = changeMode;
                mChangeFocusFinishDel = del;
            }
        }

        /// <summary>
        /// Same flow as the point overload, but it follows a live transform raised by heightOffset
        /// on y. A null transform ends focus mode and calls the delegate.
        /// </summary>
        public void ChangeFocus(Transform focusTrans, float heightOffset, bool isInstant, float changeTime, BattleCameraChangeFocusMode changeMode, CameraActionFinishDelegate del)
        {
            if (!mIsInSpecialMode)
            {
                if (del != null)
                {
                    del();
                }
                return;
            }

            // As the point overload, this one finishes the running switch and then goes on to
            // apply the new focus.
            if (mIsInFocusSwitchingPhase)
            {
                mIsInFocusSwitchingPhase = false;
                if (mChangeFocusFinishDel != null)
                {
                    mChangeFocusFinishDel();
                }
            }

            if (null == focusTrans)
            {
                mIsInFocusMode = false;
                mIsInFocusSwitchingPhase = false;
                if (del != null)
                {
                    del();
                }
            }
            else
            {
                mIsInFocusMode = true;
                mFocusTrans = focusTrans;
                mFocusHeightOffset = heightOffset;

                if (isInstant)
                {
                    mIsInFocusSwitchingPhase = false;

                    mTmpPos.Set(0, mFocusHeightOffset, 0);
                    // LookRotation of the offset with the default up axis gives the same aim
                    // DoLateUpdate reaches with LookAt.
                    mCachedTrans.rotation = 
                        Quaternion.LookRotation(focusTrans.position + mTmpPos - mCachedTrans.position);

                    if (del != null)
                    {
                        del();
                    }
                }
                else
                {
                    mChangeFocusTotalTime = changeTime;
                    mChangeFocusStartTime = Time.unscaledTime;
                    mChangeFocusStartRot = mCachedTrans.rotation;                    
                    mIsInFocusSwitchingPhase = true;
                    mFocusChangeMode = changeMode;
                    mChangeFocusFinishDel = del;
                }
            }
        }

        /// <summary>
        /// Special mode only. Tracing stops first, which detaches the camera, so pos is a world
        /// position.
        /// </summary>
        public void ModifyPos(Vector3 pos)
        {
            if (!mIsInSpecialMode)
            {
                return;
            }

            ChangeTraceEnt(null); //停止追踪实体
            mCachedTrans.position = pos;
        }

        /// <summary>
        /// Builds x, y and z curves for localPosition from the keys and plays them as MoveAnimClip.
        /// ChangeTraceEnt(null) has detached the camera, so these local values are world values.
        /// The clip length is the largest key time, or 0 for an empty list.
        /// </summary>
        public void ModifyAndExecuteMoveAnim(List<AnimCurvePos> animCurvePosList, CameraActionFinishDelegate del)
        {
            if (!mIsInSpecialMode)
            {
                if (del != null)
                {
                    del();
                }

                return;
            }

            ChangeTraceEnt(null); //停止追踪实体

            AnimationCurve acX = new AnimationCurve();
            AnimationCurve acY = new AnimationCurve();
            AnimationCurve acZ = new AnimationCurve();
            float clipLength = 0;

            //构建动画曲线
            int count = animCurvePosList.Count;
            AnimCurvePos curvePos;
            for (int i = 0; i < count; i++)
            {
                curvePos = animCurvePosList[i];
                // AnimationCurve.AddKey does not add a second key at an already-used time.
                acX.AddKey(curvePos.time, curvePos.pos.x);
                acY.AddKey(curvePos.time, curvePos.pos.y);
                acZ.AddKey(curvePos.time, curvePos.pos.z);

                if (curvePos.time > clipLength)
                {
                    clipLength = curvePos.time;
                }
            }

            AnimationClip anim = new AnimationClip();
            // ClampForever holds the last key's position after the clip ends.
            anim.wrapMode = WrapMode.ClampForever;
            anim.SetCurve(string.Empty, typeof(Transform), "localPosition.x", acX);
            anim.SetCurve(string.Empty, typeof(Transform), "localPosition.y", acY);
            anim.SetCurve(string.Empty, typeof(Transform), "localPosition.z", acZ);

            mCachedCameraAnim.RemoveClip("MoveAnimClip");
            mCachedCameraAnim.AddClip(anim, "MoveAnimClip");

            mCamAnimState = mCachedCameraAnim["MoveAnimClip"];
            mCamAnimState.speed = 1.0f / Time.timeScale;

            mCachedCameraAnim.Play("MoveAnimClip");

            // Stored so ExitSpecialMode can run it if special mode ends first.
            mChangePosFinishDel = del;

            // Each call takes a new serial that the timer closure captures. If calls A (1) and B
            // (2) overlap, A's timer sees 1 ≠ 2 and runs only A's delegate, leaving B's clip
            // playing.
            int moveAnimSerial = ++mMoveAnimSerial;
            Timer.Instance.StartDelay(clipLength, false, ud =>
            {
                if (moveAnimSerial == mMoveAnimSerial)
                {
                    onMoveAnimFinish(ud);
                }
                else if (del != null)
                {
                    del();
                }
            }, del);
        }

        /// <summary>
        /// Refused in special mode or during a transform change, and the delegate then runs at
        /// once. Otherwise zoom stops, and the caller's delegate travels as userData to
        /// OnShakeFinish.
        /// </summary>
        public void DoShake(float maxAmplitude, float cycleTime, int cycleCount, CameraShakeFinishDelegate del)
        {
            if (mIsInSpecialMode || mIsChangingTrans)
            {
                if (del != null)
                {
                    del();
                }                
            }
            else
            {
                mCamZoom.Stop();

                object userData = del;
                mCameraShake.DoShake(maxAmplitude, cycleTime, cycleCount, OnShakeFinish, userData);
            }
        }

        void OnShakeFinish(object userData)
        {
            // Zoom is reopened here only when no orbit motion is pending; otherwise the inertia
            // branch of DoUpdate reopens it.
            if (!mCameraNeedUpdateInRotateMode)
            {
                mCamZoom.Open();
            }

            CameraShakeFinishDelegate del = userData as CameraShakeFinishDelegate;
            if (del != null)
            {
                del();
            }
        }

        /// <summary>
        /// A running change is finished first by snapping to its destination and calling its
        /// delegate, so the new lerp starts from that pose. A time of 0 completes on the next
        /// DoUpdate.
        /// </summary>
        public void ChangeTransform(Vector3 pos, Quaternion rot, float time, ChangeCamTransFinishDelegate del, object userData)
        {
            if (mIsChangingTrans)
            {
                mIsChangingTrans = false;
                mCachedTrans.position = mChangeTransDestPos;
                mCachedTrans.rotation = mChangeTransDestRot;
                if (mChangeTransormFinishDel != null)
                {
                    mChangeTransormFinishDel(this, mChangeCamTransUserData);
                }
            }
            
            mIsChangingTrans = true;

            mChangeTransStartPos = mCachedTrans.position;
            mChangeTransStartRot = mCachedTrans.rotation;
            mChangeTransDestPos = pos;
            mChangeTransDestRot = rot;

            mChangeTransTotalTime = time;
            mChangeTransStartTime = Time.time;

            mChangeTransormFinishDel = del;
            mChangeCamTransUserData = userData;

            mCamZoom.Stop();
        }

        /// <summary>
        /// Also gates DoUpdate and DoLateUpdate, which return early while inactive.
        /// </summary>
        public void SetCameraActive(bool active)
        {
            if (mActive != active)
            {
                mActive = active;
                mCachedGameObj.SetActive(active);
            }
        }

        public bool IsCameraActive()
        {
            return mActive;
        }

        /// <summary>
        /// Never changes motion blur on the OSX web player.
        /// </summary>
        public void SetScreenEffectActive(bool active)
        {
            if (Application.platform != RuntimePlatform.OSXWebPlayer && 
                mMotionBlur.enabled != active)
            {
                mMotionBlur.enabled = active;
            }
        }

        /// <summary>
        /// Reports the end of the fight-end animation, passing null as userData.
        /// </summary>
        void onFightEndCamAnimFinish()
        {
            if (mFightEndAnimFinishDel != null)
            {
                mFightEndAnimFinishDel(this, null);
            }
        }

        /// <summary>
        /// Stores the delegate and plays every cached iTweenEvent at once.
        /// </summary>
        public void PlayFightEndCamAnim(ChangeCamTransFinishDelegate del)
        {
            mFightEndAnimFinishDel = del;
            
            foreach (iTweenEvent iTweenEvt in mFightEndAnimItweenEvtArr)
            {
                iTweenEvt.Play();
            }
        }

        /// <summary>
        /// World position, whether the camera is under the orbit parent, the trace parent or the
        /// scene root.
        /// </summary>
        public Vector3 GetPosition()
        {
            return mCachedTrans.position;
        }
    }
}
