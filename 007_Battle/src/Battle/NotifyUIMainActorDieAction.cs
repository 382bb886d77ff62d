/*
 * Immediate-end action that sets the main actor's die status on the manual UI. NotifyManualUI
 * applies it directly, EnqueueOperQueue queues it in BattleGlobal under this action's id, and
 * onDoAction updates that queued entry and then applies it.
 */
namespace Battle
{
    public class NotifyUIMainActorDieAction : HudAction
    {
        public bool die;

        protected override bool IsImmediateEnd()
        {
            return true;
        }

        public void NotifyManualUI(BattleManualLogic battleManualLogic)
        {
            battleManualLogic.SetActorDieStatus(die);
        }

        public void EnqueueOperQueue()
        {
            BattleGlobal.EnManualUIOperQueue(Id, BattleGlobal.CallManualUIOperType.ChangeDieStatus, die);
        }

        protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {
            BattleGlobal.ModifyManualUIOperQueue(Id, BattleGlobal.CallManualUIOperType.ChangeDieStatus);
            battleHudSys.battleManualLogic.SetActorDieStatus(die);
        }
    }
}
