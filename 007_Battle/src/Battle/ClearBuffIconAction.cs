/*
 * Immediate-end action that asks the HUD to clear the buff icons of the given actor.
 */
namespace Battle
{
    public class ClearBuffIconAction : HudAction
    {
        public int actorId;

        protected override bool IsImmediateEnd()
        {
            return true;
        }

        protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {
            battleHudSys.ClearBuffIcon(actorId);
        }
    }
}
