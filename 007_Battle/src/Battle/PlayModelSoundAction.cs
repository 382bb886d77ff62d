/*
 * Ends at once; its onDoAction body is empty, so actorId and soundId are not read here.
 */
using System;

using SanGuo.DB;

namespace Battle {
	public class PlayModelSoundAction : Action {
		public int actorId;

		public int soundId;
		
		protected override bool IsImmediateEnd()	{
			return true;
		}

		protected override void onDoAction(BattleSceneSys battleSceneSys , BattleHudSys battleHudSys) {
		}
	}// end of PlayModelSoundAction
}//end of namespace 
