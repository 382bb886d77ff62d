/*
 * Immediate-end action that tells the manual UI logic that the first fight is starting.
 */
namespace Battle
{
    public class NotifyUIStartFirstFightAction : HudAction
    {
        protected override bool IsImmediateEnd()
        {
            return true;
        }

        protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {
            battleHudSys.battleManualLogic.NotifyStartFirstFight();
        }
    }
}
