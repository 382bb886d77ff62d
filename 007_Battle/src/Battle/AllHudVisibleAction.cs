/*
 * Immediate-end HUD action that shows or hides the whole HUD according to the visible field.
 */
namespace Battle
{
    public class AllHudVisibleAction : HudAction
    {
        public bool visible;
        protected override bool IsImmediateEnd()
        {
            return true;
        }

        protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {
            battleHudSys.SetHudVisible(visible);
        }
    }
}
