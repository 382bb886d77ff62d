/*
 * Switches one actor to its die status through the scene system and ends at once, without waiting
 * for any callback.
 */
using UnityEngine;

namespace Battle {
	public class ChangeActorToDieStatusAction : SceneAction {
		public int actorId;
		
		protected override bool IsImmediateEnd()	{
			return true;
		}

		protected override void onDoAction(BattleSceneSys battleSceneSys , BattleHudSys battleHudSys) {
			battleSceneSys.ChangeActorToDieStatus(actorId);
		}
	}//end of class ChangeActorToDieStatusAction
}//end of namespace
