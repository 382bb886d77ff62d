/*
 * Scene action that places an actor at an actor spot of a camp at a fight spot and ends at once.
 * It passes Util.zeroVec3 as the last argument, where PlaceEnemyActorBeforeRunAction passes a
 * computed offset.
 */
using Battle;

namespace Battle
{
    public class PlaceActorOnSpotOfFightAction : SceneAction
    {
        public int actorId = 0;
        public int fightSpotIdx = 0;
        public Camp camp = Camp.Self;
        public int actorSpotIdx = 0;

        public PlaceActorOnSpotOfFightAction()
        {
        }

        protected override bool IsImmediateEnd()
        {
            return true;
        }

        protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {
            battleSceneSys.PlaceActorOnSpotOfOneFight(actorId, fightSpotIdx, camp, actorSpotIdx, Util.zeroVec3);
        }
    }
}
