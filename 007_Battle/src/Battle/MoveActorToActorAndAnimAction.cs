/*
 * Moves an actor to another in Fast mode while playing an animation, using the animation length as
 * the move time; a 1.2 second animation makes a 1.2 second move. It overwrites fields of its own
 * info object first.
 */
using UnityEngine;

namespace Battle {
	public class MoveActorToActorAndAnimAction : MoveActorToActorAction {
		public string anim;

		protected override void onDoAction(BattleSceneSys battleSceneSys , BattleHudSys battleHudSys)	{
			actorMovingToActorInfo.actorMoveMode = ActorMoveMode.Fast;
			actorMovingToActorInfo.useMoveSpeed = false;
			actorMovingToActorInfo.moveSpeedOrMoveTime = battleSceneSys.GetActorAnimLength(actorMovingToActorInfo.moveActorId , anim);
			battleSceneSys.MoveActorToActor(actorMovingToActorInfo , onActorMoveFinish , onActorRotateFinishBeforeMove);
			battleSceneSys.PlayActorAnim(actorMovingToActorInfo.moveActorId , anim , true , null);
		}
	} //end of class MoveActorToActorAndAnimAction
} //end of namespace
