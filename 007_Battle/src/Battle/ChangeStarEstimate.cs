/*
 * Immediate-end action that passes a round number to the HUD's star estimate.
 */
namespace Battle
{
    public class ChangeStarEstimate : HudAction
    {
        public int mRound;
        protected override bool IsImmediateEnd()
        {
            return true;
        }

        protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {
            battleHudSys.ChangeStarEstimate(mRound);
        }
    }
      
}
