/*
 * Sets Unity's global Time.timeScale in one of four ways and ends at once: a fixed value, a
 * multiple of the current value, the speed stored by SpeedBtn, or that stored speed times a
 * multiple.
 */
using UnityEngine;

namespace Battle {
	public class ChangeTimeScaleAction : SceneAction {
		public enum ChangeTimeScaleMode {
			UseTimeScale ,
			
			UseTimeScaleMultiple ,
			
			UseStoredTimeScale ,
			
			UseStoredTimeScaleMultiple
		}

		public ChangeTimeScaleMode changeTimeScaleMode;
		
		public float timeScale;
		
		public float multiple;
		
		protected override bool IsImmediateEnd()	{
			return true;
		}

		protected override void onDoAction(BattleSceneSys battleSceneSys , BattleHudSys battleHudSys)	{
			switch (changeTimeScaleMode) {
				case ChangeTimeScaleMode.UseTimeScale:
					Time.timeScale = timeScale;
					break;
				case ChangeTimeScaleMode.UseTimeScaleMultiple:
					// Multiplies the current scale, so repeats compound: 1.0 times 0.5 twice gives
					// 0.25.
					Time.timeScale *= multiple;
					break;
				case ChangeTimeScaleMode.UseStoredTimeScale:
					Time.timeScale = SpeedBtn.storedSpeed;
					break;
				case ChangeTimeScaleMode.UseStoredTimeScaleMultiple:
					Time.timeScale = SpeedBtn.storedSpeed * multiple;
					break;
			}
		}
	}// end of ChangeTimeScaleAction
} //end of namespace
