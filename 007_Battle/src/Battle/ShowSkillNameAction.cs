/*
 * Immediate-end action that shows a skill name on the HUD from the given direction, passing fixed
 * timing values to ShowSkillName.
 */
namespace Battle
{
    public class ShowSkillNameAction : HudAction
    {
        public string nameId;
        public BattleSkillNameUI.Direction dir;

        protected override bool IsImmediateEnd()
        {
            return true;
        }

        protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {            
            battleHudSys.battleSkillNameUI.ShowSkillName(nameId, dir, 0.15f, 1.4f, 0.15f, 0.15f, 1.4f, 0.15f);
        }       
    }
}
