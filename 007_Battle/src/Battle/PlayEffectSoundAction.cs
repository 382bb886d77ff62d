/*
 * Plays an effect's sound and ends at once. Setting the write-only bigEffectId also looks up the
 * SkillSound record from DBStore, so the lookup happens once when configured and onDoAction reuses
 * it.
 */
using System;

using SanGuo.DB;

namespace Battle {
	public class PlayEffectSoundAction : Action {
		private string mBigEffectId;

		private SkillSound mSkillSound;
		
		public string bigEffectId	{
			set {
				mBigEffectId = value;
				mSkillSound = DBStore.instance.getSkillSound(mBigEffectId);
			}
		}

		protected override bool IsImmediateEnd()	{
			return true;
		}

		protected override void onDoAction(BattleSceneSys battleSceneSys , BattleHudSys battleHudSys) {
			battleSceneSys.PlayEffectAudio(mBigEffectId , mSkillSound);
		}
	}// end of playeffSoundAction
}//end of namespace 
