/*
 * Immediate-end action that sets the main actor's anger on the manual UI. EnqueueOperQueue queues
 * the value under this action's id, and onDoAction updates that entry and applies it.
 */
namespace Battle
{
    public class SetUIMainActorAngerAction : HudAction
    {
        public uint anger;

        protected override bool IsImmediateEnd()
        {
            return true;
        }

        public void EnqueueOperQueue()
        {
            BattleGlobal.EnManualUIOperQueue(Id, BattleGlobal.CallManualUIOperType.ChangeAnger, anger);
        }

        protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {
            BattleGlobal.ModifyManualUIOperQueue(Id, BattleGlobal.CallManualUIOperType.ChangeAnger);
            battleHudSys.battleManualLogic.SetAnger(anger);
        }
    }
}
