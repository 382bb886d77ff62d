/*
 * Immediate-end HUD action that forwards an actor id and a percentage to
 * BattleHudSys.AttachHPAbsorb; both properties are read when the action runs.
 */
namespace Battle
{
    public class AttachHPAbsorbAction : HudAction
    {
        public int mActorID
        {
            set;
            get;
        }

        public float mPercent
        {
            set;
            get;
        }

        protected override bool IsImmediateEnd()
        {
            return true;
        }

        protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {
            battleHudSys.AttachHPAbsorb(mActorID, mPercent);
        }
    }
}
