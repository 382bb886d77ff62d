/*
 * Immediate-end action that calls StartMoveToNext(0) on the HUD's battle progress UI.
 */
namespace Battle
{
    public class ChangeBattleProgressUIAction : HudAction
    {       
        protected override bool IsImmediateEnd()
        {
            return true;
        }

        protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {
            battleHudSys.battleProgressUI.StartMoveToNext(0);
        }
    }
}
