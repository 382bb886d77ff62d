/*
 * Moves one actor toward another using its ActorMovingToActorInfo, wiring both base callbacks:
 * move finish and pre-move turn finish.
 */
using UnityEngine;

namespace Battle {
	public class MoveActorToActorAction : MoveActorBaseAction {
		public ActorMovingToActorInfo actorMovingToActorInfo = new ActorMovingToActorInfo();

		protected override void onDoAction(BattleSceneSys battleSceneSys , BattleHudSys battleHudSys) {
			battleSceneSys.MoveActorToActor(actorMovingToActorInfo , onActorMoveFinish , onActorRotateFinishBeforeMove);
		}
	} // end of MoveActorToActorAction
} //end of namespace
