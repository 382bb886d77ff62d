/*
 * Turns single-finger drags into horizontal rotation of the battle camera, using Unity's mouse API
 * with touch-to-mouse simulation switched on. InitInput records the global
 * Input.simulateMouseWithTouches value and forces it on, and RestoreInput puts the recorded value
 * back, so the two calls bracket a battle. UpdateInput is polled each frame and acts only while
 * camera rotation is enabled by SetCameraRotActive.
 */
using UnityEngine;
using SanGuo.Battle;

namespace Battle
{
    public class UserInputMgr
    {
        /// <summary>
        /// Value of Input.simulateMouseWithTouches before InitInput. If InitInput runs twice
        /// without RestoreInput in between, this records the forced true.
        /// </summary>
        bool mRecordedSimulateMouseWithTouches = false;
        int mPreTouchCount = 0;

        Vector3 mPreTouchPos;
        BattleSceneSys mBattleSceneSys;

        bool mCameraRotActive;

        /// <summary>
        /// 跳转按钮的代理(jump按钮可通过触控来操作)
        /// </summary>
        JumpBtn.JumpDelegate mJumpDelegate;
        SaveReportDelegate mSaveReportDel;
        public delegate void SaveReportDelegate();

        public void InitInput(BattleSceneSys battleSceneSys, JumpBtn.JumpDelegate jumpDelegate, SaveReportDelegate saveReportDel)
        {
            mRecordedSimulateMouseWithTouches = Input.simulateMouseWithTouches;
            Input.simulateMouseWithTouches = true;
            mPreTouchCount = 0;
            mBattleSceneSys = battleSceneSys;
            mCameraRotActive = true;
            mJumpDelegate = jumpDelegate;
            mSaveReportDel = saveReportDel;
        }

        /// <summary>
        /// Resets per-battle state and turns rotation back on, but leaves the global
        /// touch-simulation flag alone; only RestoreInput restores that flag.
        /// </summary>
        public void Restore()
        {
            mPreTouchCount = 0;
            mCameraRotActive = true;
        }

        /// <summary>
        /// 是否启用用户自行旋转摄像机
        /// </summary>
        /// <param name="active"></param>
        public void SetCameraRotActive(bool active)
        {
            mCameraRotActive = active;
        }

        public void UpdateInput()
        {
            if (mCameraRotActive)
            {
                // Press, hold and release are handled as exclusive branches, so a frame that
                // reports a press does not also rotate.
                if (Input.GetMouseButtonDown(0))
                {
                    if (BattleGlobal.isInCelebrate)
                    {
                    }
                    else if (Input.touchCount == 1)
                    {
                        mPreTouchPos = Input.mousePosition;
                    }
                }
                else if (Input.GetMouseButton(0))
                {
                    // Rotation needs exactly one touch. Two fingers do nothing. With a real mouse
                    // Input.touchCount is 0, so mouse drags never rotate.
                    if (Input.touchCount == 1 && mBattleSceneSys != null)
                    {
                        BattleCamera battleCamera = mBattleSceneSys.battleCamera;
                        if (battleCamera.IsRotateActive())
                        {
                            // "Mouse X" is the horizontal pointer movement since the last frame,
                            // and it is doubled before being passed on as the rotation amount.
                            float delta = Input.GetAxis("Mouse X");
                            mBattleSceneSys.battleCamera.RotateBattleCamera(delta * 2f);
                            mPreTouchPos = Input.mousePosition;
                        }
                    }
                }
                else if (Input.GetMouseButtonUp(0))
                {
                    // Release reaches the camera whatever the touch count, as long as the camera's
                    // own rotation is active.
                    if (mBattleSceneSys != null)
                    {
                        BattleCamera battleCamera = mBattleSceneSys.battleCamera;

                        if (battleCamera.IsRotateActive())
                        {
                            mBattleSceneSys.battleCamera.OnMouseUp();
                        }
                    }
                }
            }
        }

        public void RestoreInput()
        {
            Input.simulateMouseWithTouches = mRecordedSimulateMouseWithTouches;
        }
    }
}
