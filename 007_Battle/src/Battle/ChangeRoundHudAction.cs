/*
 * Immediate-end action that passes the current round and the maximum round count to the HUD's
 * round display.
 */
namespace Battle
{
    public class ChangeRoundHudAction : HudAction
    {
        public int curRound;
        public int maxRoundCount;

        protected override bool IsImmediateEnd()
        {
            return true;
        }

        protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {
            battleHudSys.SetRoundInfo(curRound, maxRoundCount);
        }
    }
}
