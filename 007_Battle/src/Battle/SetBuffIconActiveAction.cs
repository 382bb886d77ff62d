/*
 * Immediate-end action that shows or hides the buff icon named by iconId on an actor's HUD.
 */
namespace Battle
{
    public class SetBuffIconActiveAction : HudAction
    {
        public int actorId;
        public string iconId;
        public bool active;

        protected override bool IsImmediateEnd()
        {
            return true;
        }

        protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {
            battleHudSys.SetBuffIconActive(actorId, iconId, active);
        }
    }
}
