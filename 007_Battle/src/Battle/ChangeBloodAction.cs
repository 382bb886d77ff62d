/*
 * Immediate-end action that sets an actor's HP bar percent on the HUD, with an absorb percent that
 * defaults to 0 and an effect flag.
 */
namespace Battle
{
    public class ChangeBloodAction : HudAction
    {
        public int actorId;
        public float percent;
        public float HPAbsorbPercent = 0.0f;        
        public bool hasEffect;

        protected override bool IsImmediateEnd()
        {
            return true;
        }

        protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {
            battleHudSys.SetBloodHudPercent(actorId, percent, HPAbsorbPercent, hasEffect);
        }
    }
}
