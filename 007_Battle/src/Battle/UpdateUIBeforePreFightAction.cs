/*
 * Sets up the HUD for the pre-fight stage and ends at once. It shows the panel, progress, round
 * count and manual UI, hides the top-arena and star panels and the hand tip, and re-enables camera
 * rotation and zoom. Button visibility depends on global flags.
 */
using UnityEngine;



namespace Battle {
	public class UpdateUIBeforePreFightAction : HudAction {
		protected override bool IsImmediateEnd()	{
			return true;
		}

		protected override void onDoAction(BattleSceneSys battleSceneSys , BattleHudSys battleHudSys)	{
			battleHudSys.SetUIPanelVisible(true);
			battleHudSys.battleProgressUI.SetActive(true);
			battleHudSys.roundCountUI.SetActive(true);
			battleHudSys.storyLineJumpBtn.SetActive(false);
			battleHudSys.battleManualLogic.battleManualUI.SetActive(true);
			battleHudSys.mHeroInfoForTopArenaLeft.SetActive(false);
			battleHudSys.mHeroInfoForTopArenaRight.SetActive(false);
			battleHudSys.mProgressForTopArena.SetActive(false);
			battleHudSys.mStarEstimate.SetActive(false);
			battleSceneSys.battleCamera.SetRotateActive(true);
			battleSceneSys.battleCamera.SetCamZoomActive(true);
			
			// In the main-actor choosing scene the auto and speed buttons stay hidden.
			if (BattleGlobal.isChoosingMainActorScene) {
				battleHudSys.autoSwitchBtn.SetActive(false);
				battleHudSys.speedBtn.SetActive(false);
			} else {
				battleHudSys.autoSwitchBtn.SetActive(true);
				battleHudSys.speedBtn.SetActive(true);
			}
			battleHudSys.uiHandTip.SetActive(false);

			// Replay shows jump and hides pause. Otherwise pause shows only for a local client
			// fight, and jump shows only when isShowJumpBtn is set and this is not the main-actor
			// choosing scene.
			if (BattleGlobal.isInReplayMode) {
				battleHudSys.jumpBtn.SetActive(true);
				battleHudSys.pauseBtn.SetActive(false);
			} else {
				if (BattleGlobal.isLocalClientFight) {
					battleHudSys.pauseBtn.SetActive(true);
				} else {
					battleHudSys.pauseBtn.SetActive(false);
				}

				if (BattleGlobal.isShowJumpBtn) {
					if (BattleGlobal.isChoosingMainActorScene) {
						battleHudSys.jumpBtn.SetActive(false);
					} else {
						battleHudSys.jumpBtn.SetActive(true);
					}
				} else {
					battleHudSys.jumpBtn.SetActive(false);
				}
			}
		}
	}
}//end of namespace
