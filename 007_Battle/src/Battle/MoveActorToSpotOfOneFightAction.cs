/*
 * Scene action that moves one actor to an actor spot of a given camp at a given fight spot, and
 * ends only when the scene system reports the move finished.
 */
using Battle;

namespace Battle
{
    public class MoveActorToSpotOfOneFightAction : SceneAction
    {
        public int actorId = 0;
        public int fightSpotIdx = 0;
        public Camp spotCamp = Camp.Self;
        public int actorSpotIdx = 0;

        public MoveActorToSpotOfOneFightAction()
        {
        }

        protected override bool IsImmediateEnd()
        {
            return false;
        }

        /// <summary>
        /// Move callback; its arguments go unused and it only raises the end event.
        /// </summary>
        public void onMoveFinish(BattleActor actor, ActorMoveMode actorMoveMode, object userData)
        {
            NotifyActionEventHappen(GetEndEvent());
        }

        protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {
            battleSceneSys.MoveActorToSpotOfOneFight(actorId, fightSpotIdx, spotCamp, actorSpotIdx, new BattleActor.ActorMoveFinishDelegate(onMoveFinish));
        }
    }
}
