/*
 * Immediate-end action that turns an actor's HP and anger HUD on or off, passing true as the third
 * argument.
 */
namespace Battle
{
    public class OneHudActiveAction : HudAction
    {
        public int actorId;
        public bool active;

        protected override bool IsImmediateEnd()
        {
            return true;
        }

        protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {
            battleHudSys.SetBloodAngryHudActive(actorId, active, true);
        }
    }
}
