/*
 * Runs a HUD fade with the given direction, time and time-scale setting, and ends when the fade's
 * callback fires.
 */
using UnityEngine;

namespace Battle {
	public class MakeCameraFadeAction : SceneAction {
		public bool fadeToDark;
		
		public float fadeTime;
		
		public bool effectByTimeScale;

		protected override bool IsImmediateEnd()	{
			return false;
		}

		public void onCamFadeFinish(object userData)	{
			NotifyActionEventHappen(GetEndEvent());
		}

		protected override void onDoAction(BattleSceneSys battleSceneSys , BattleHudSys battleHudSys)	{
			battleHudSys.Fade(fadeToDark , fadeTime , effectByTimeScale , onCamFadeFinish);
		}

		/// <summary>
		/// Stopping the action stops the fade as well, through StopFade.
		/// </summary>
		protected override void onStop(BattleSceneSys battleSceneSys , BattleHudSys battleHudSys)	{
			battleHudSys.StopFade();
		}
	} //end of MakeCameraFadeAction
} //end of namespace
