/*
 * Scene action that places an enemy actor at the middle fight spot, offset along z by the distance
 * between the middle and previous fight spots, and ends at once.
 */
using Battle;
using UnityEngine;

namespace Battle
{
    public class PlaceEnemyActorBeforeRunAction : SceneAction
    {
        public int actorId = 0;
        public int middleFightSpotIdx = 0;
        public int preFightSpotIdx = 0;
        public int actorSpotIdx = 0;

        public PlaceEnemyActorBeforeRunAction()
        {
        }

        protected override bool IsImmediateEnd()
        {
            return true;
        }

        protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {
            var middleFightSpotPos = battleSceneSys.GetFightFightSpotPos(middleFightSpotIdx);
            var preFightSpotPos = battleSceneSys.GetFightFightSpotPos(preFightSpotIdx);
            // Only the length of the spot-to-spot vector is kept: middle (0,0,10) and previous
            // (6,0,2) give (-6,0,8), length 10, so the offset becomes (0,0,10).
            var offset = middleFightSpotPos - preFightSpotPos;
            var dist = offset.magnitude;
            offset.x = 0;
            offset.y = 0;
            offset.z = dist;

            battleSceneSys.PlaceActorOnSpotOfOneFight(actorId, middleFightSpotIdx, Camp.Enemy, actorSpotIdx, offset);
        }
    }
}
