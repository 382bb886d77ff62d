/*
 * Switches the battle camera into or out of special mode behind a fade. onDoAction starts a 0.5
 * second fade, and onFadeToDarkFinish does the switch, fades back over 0.4 seconds and ends the
 * action. Entering hides HUD controls and the actors outside the attacker and target list, and
 * sets the time scale to 1. Exiting undoes these changes.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Battle {
	public class EnterOrExitCameraSpecialModeAction : SceneAction {
		public bool enter;

		public int transparentMarkId;
		
		/// <summary>
		/// Copies the actor list element by element, so the clone never shares it with the source.
		/// </summary>
		public EnterOrExitCameraSpecialModeAction Clone()	{
			EnterOrExitCameraSpecialModeAction eoecsma = new EnterOrExitCameraSpecialModeAction();
			eoecsma.enter = enter;
			eoecsma.transparentMarkId = transparentMarkId;
			foreach (int actorId in mAttackerAndTargetActorIdList) {
				eoecsma.mAttackerAndTargetActorIdList.Add(actorId);
			}
			eoecsma.mAttackerId = mAttackerId;
			return eoecsma;
		}

		/// <summary>
		/// The attacker is also added to the list beside the targets; a later attacker call
		/// overwrites mAttackerId.
		/// </summary>
		public void AddActorId(int actorId , bool isAttacker)	{
			if (isAttacker) {
				mAttackerId = actorId;
			}
			mAttackerAndTargetActorIdList.Add(actorId);
		}

		private List<int> mAttackerAndTargetActorIdList = new List<int>();

		private int mAttackerId;

		private BattleSceneSys mBattleSceneSys;

		private BattleHudSys mBattleHudSys;

		/// <summary>
		/// Static, so one value is shared by all instances: an entry stores the current scale here
		/// and the next exit restores it.
		/// </summary>
		private static float msStoredTimeScale;
		
		protected override bool IsImmediateEnd()	{
			return false;
		}

		private static GameObject mTX_scene1_fight_001 = null;
		private void onFadeToDarkFinish(object userData)	{
			bool fadeIn;
			if (enter) {
				// Backups are taken before anything is hidden, so the Recover calls on exit can
				// bring back the earlier state.
				mBattleHudSys.BackupActiveInfo();
				mBattleSceneSys.battleCamera.BackupCamRotAndZoomActive();

				mBattleHudSys.SetUIPanelVisible(true);
				mBattleHudSys.jumpBtn.SetActive(false);
				mBattleHudSys.speedBtn.SetActive(false);
				mBattleHudSys.battleProgressUI.SetActive(false);
				mBattleHudSys.roundCountUI.SetActive(false);
				mBattleHudSys.storyLineJumpBtn.SetActive(false);
				mBattleHudSys.autoSwitchBtn.SetActive(false);
				mBattleHudSys.battleManualLogic.battleManualUI.SetActive(false);
				mBattleHudSys.pauseBtn.SetActive(false);
				mBattleHudSys.uiHandTip.SetActive(false);
				
				mBattleSceneSys.battleCamera.SetRotateActive(false);
				mBattleSceneSys.battleCamera.SetCamZoomActive(false);
				mBattleSceneSys.SetAllActiveVisibleExcept(false , mAttackerAndTargetActorIdList);

				mBattleSceneSys.EnterCameraSpecialMode(mAttackerId , mAttackerAndTargetActorIdList , transparentMarkId);
				fadeIn = false;

				msStoredTimeScale = Time.timeScale;
				Time.timeScale = 1.0f;
				BattleGlobal.AddActionFlagAllowed(FightAction_AF.CameraSpecialMove);
			} else {
				mBattleHudSys.RecoverActive();
				mBattleSceneSys.battleCamera.RecoverCamRotAndZoomActive();
				mBattleSceneSys.SetAllActiveVisibleExcept(true , mAttackerAndTargetActorIdList);
				mBattleSceneSys.ExitCameraSpecialMode(mAttackerId , mAttackerAndTargetActorIdList , transparentMarkId);
				fadeIn = true;
				
				Time.timeScale = msStoredTimeScale;
				BattleGlobal.RemoveActionFlagAllowed(FightAction_AF.CameraSpecialMove);
			}
			// For level ids 85 to 96 only, the named scene object, when found, is hidden on entry
			// and shown again on exit.
			if(BattleGlobal.mLevelID>=85 && BattleGlobal.mLevelID <= 96)
			{
				mTX_scene1_fight_001 = GameObject.Find("TX-scene1_fight-001");
				if(mTX_scene1_fight_001 != null)mTX_scene1_fight_001.SetActive(!enter);
			}
			mBattleHudSys.Fade(false , 0.4f , fadeIn , null);
			NotifyActionEventHappen(GetEndEvent());
		}
		
		protected override void onDoAction(BattleSceneSys battleSceneSys , BattleHudSys battleHudSys) {
			// If the camera is already in the requested mode, no fade happens and the action ends
			// at once.
			if (battleSceneSys.battleCamera.isInSpecialMode != enter) {
				bool fadeToDark;
				if (enter) {
					fadeToDark = true;
				} else {
					fadeToDark = false;
				}
				// Kept because the fade callback receives only userData.
				mBattleSceneSys = battleSceneSys;
				mBattleHudSys = battleHudSys;
				battleHudSys.Fade(true , 0.5f , fadeToDark , onFadeToDarkFinish);
			} else {
				NotifyActionEventHappen(GetEndEvent());
			}
		}
	}  // end of EnterOrExitCameraSpecialModeAction
} //end of namespace
