/*
 * Scene action that moves the self team to a road spot, possibly instantly, and passes the time
 * returned by MoveToSpot to the progress UI's StartMoveToNext; it ends when the team-move callback
 * fires.
 */
using Battle;

namespace Battle
{
    public class MoveSelfTeamAction : SceneAction
    {
        public int roadSpot = 0;
        public bool instant = false;

        public MoveSelfTeamAction()
        {
        }

        protected override bool IsImmediateEnd()
        {
            return false;
        }

        public void onMoveTeamFinish()
        {
            NotifyActionEventHappen(GetEndEvent());
        }

        protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {
            var time = battleSceneSys.MoveToSpot(roadSpot, instant, new BattleSceneSys.TeamMoveFinishDelegate(onMoveTeamFinish));
            battleHudSys.battleProgressUI.StartMoveToNext(time);
        }
    }
}
