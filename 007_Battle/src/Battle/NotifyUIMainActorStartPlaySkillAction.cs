/*
 * Immediate-end action that tells the manual UI the main actor started a skill. EnqueueOperQueue
 * queues the skill id in BattleGlobal under this action's id, and onDoAction updates that entry
 * and notifies the UI, passing false.
 */
namespace Battle
{
    public class NotifyUIMainActorStartPlaySkillAction : HudAction
    {
        public uint launchingSkillId;
        
        protected override bool IsImmediateEnd()
        {
            return true;
        }

        public void EnqueueOperQueue()
        {
            BattleGlobal.EnManualUIOperQueue(Id, BattleGlobal.CallManualUIOperType.NotifyStartSkill, launchingSkillId);
        }

        protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {
            BattleGlobal.ModifyManualUIOperQueue(Id, BattleGlobal.CallManualUIOperType.NotifyStartSkill);
            battleHudSys.battleManualLogic.NotifyMainActorStartActing(launchingSkillId, false);
        }
    }
}
