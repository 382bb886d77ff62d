/*
 * Moves one actor to a spot using its ActorMovingToSpotInfo, wiring both base callbacks: move
 * finish and pre-move turn finish.
 */
using UnityEngine;

namespace Battle {
	public class MoveActorToSpotAction : MoveActorBaseAction {
		public ActorMovingToSpotInfo actorMovingToSpotInfo = new ActorMovingToSpotInfo();

		protected override void onDoAction(BattleSceneSys battleSceneSys , BattleHudSys battleHudSys) {
			battleSceneSys.MoveActorToSpot(actorMovingToSpotInfo , onActorMoveFinish , onActorRotateFinishBeforeMove);
		}
	} // end of MoveActorToSpotAction
} //end of namespace
