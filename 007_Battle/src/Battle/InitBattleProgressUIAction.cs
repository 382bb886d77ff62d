/*
 * Immediate-end action that initialises the HUD's battle progress UI with the number of battles.
 */
namespace Battle
{
    public class InitBattleProgressUIAction : HudAction
    {
        public int battleCount;

        protected override bool IsImmediateEnd()
        {
            return true;
        }

        protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {
            battleHudSys.battleProgressUI.Init(battleCount);
        }
    }
}
