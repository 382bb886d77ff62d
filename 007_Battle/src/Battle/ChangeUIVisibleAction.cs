/*
 * Immediate-end action that shows or hides the HUD's UI panel according to the visible field.
 */
namespace Battle
{
    public class ChangeUIVisibleAction : HudAction
    {
        public bool visible;

        protected override bool IsImmediateEnd()
        {
            return true;
        }

        protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {
            battleHudSys.SetUIPanelVisible(visible);
        }
    }
}
