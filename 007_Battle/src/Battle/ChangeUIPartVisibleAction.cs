/*
 * Immediate-end action that shows or hides one battle UI element chosen by battleUIPart, or turns
 * camera rotation or zoom on or off.
 */
namespace Battle
{
    public class ChangeUIPartVisibleAction : HudAction
    {
        public bool visible;
        public BattleUIPart battleUIPart;
        /// <summary>
        /// Optional, and read only in the CameraRotate case.
        /// </summary>
        public UserInputMgr userInputMgr;

        protected override bool IsImmediateEnd()
        {
            return true;
        }
             
        protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {

            // Each case sets the active state of one element to visible; a battleUIPart value with
            // no case changes nothing.
            switch(battleUIPart)
            {
                case BattleUIPart.BattleProgressUI:
                    battleHudSys.battleProgressUI.SetActive(visible);
                    break;
                case BattleUIPart.JumpBtn:
                    battleHudSys.jumpBtn.SetActive(visible);
                    break;
                case BattleUIPart.SpeedBtn:
                    battleHudSys.speedBtn.SetActive(visible);
                    break;
                case BattleUIPart.RoundCountUI:
                    battleHudSys.roundCountUI.SetActive(visible);
                    break;
                case BattleUIPart.StoryLineJumpBtn:
                    battleHudSys.storyLineJumpBtn.SetActive(visible);
                    break;
                case BattleUIPart.AutoSwitchBtn:
                    battleHudSys.autoSwitchBtn.SetActive(visible);
                    break;
                case BattleUIPart.BattleManualUI:
                    battleHudSys.battleManualLogic.battleManualUI.SetActive(visible);
                    break;
                case BattleUIPart.PauseBtn:
                    battleHudSys.pauseBtn.SetActive(visible);
                    break;
                // Rotation is toggled in two places: the user input rotation only when
                // userInputMgr is set, and the scene camera rotation every time.
                case BattleUIPart.CameraRotate:
                    if (userInputMgr != null)
                    {
                        userInputMgr.SetCameraRotActive(visible);
                    }
                    
                    battleSceneSys.battleCamera.SetRotateActive(visible);
                    break;
                // Zoom changes only the scene camera; userInputMgr is not involved here.
                case BattleUIPart.CameraZoom:
                    battleSceneSys.battleCamera.SetCamZoomActive(visible);
                    break;
            }
        }
    }
}
