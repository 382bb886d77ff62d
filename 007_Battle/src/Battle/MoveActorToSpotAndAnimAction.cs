/*
 * Moves an actor to a spot in Fast mode while playing an animation, using the animation length as
 * the move time; a 0.8 second animation gives a 0.8 second move.
 */
using UnityEngine;

namespace Battle {
	public class MoveActorToSpotAndAnimAction : MoveActorToSpotAction {
		public string anim;

		protected override void onDoAction(BattleSceneSys battleSceneSys , BattleHudSys battleHudSys)	{
			actorMovingToSpotInfo.actorMoveMode = ActorMoveMode.Fast;
			actorMovingToSpotInfo.useMoveSpeed = false;
			actorMovingToSpotInfo.moveSpeedOrMoveTime = battleSceneSys.GetActorAnimLength(actorMovingToSpotInfo.moveActorId , anim);
			battleSceneSys.MoveActorToSpot(actorMovingToSpotInfo , onActorMoveFinish , onActorRotateFinishBeforeMove);
			battleSceneSys.PlayActorAnim(actorMovingToSpotInfo.moveActorId , anim , true , null);
		}
	} //end of class MoveActorToSpotAndAnimAction
} //end of namespace
