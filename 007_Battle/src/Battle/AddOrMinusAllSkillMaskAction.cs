/*
 * Immediate-end HUD action that applies a change to the normal-skill and anger-skill mask counts
 * on the manual-control UI.
 */
using UnityEngine;

namespace Battle
{
    public class AddOrMinusAllSkillMaskAction : HudAction
    {
        protected override bool IsImmediateEnd()
        {
            return true;
        }

        public int  maskChangeForNormSkill;        
        public int maskChangeForAngerSkill;

        public void NotifyManualUI(BattleManualLogic battleManualLogic)
        {
            battleManualLogic.AddOrMinusAllSkillMask(maskChangeForNormSkill, maskChangeForAngerSkill);
        }

        /// <summary>
        /// Queues the change in BattleGlobal's manual UI operation queue under this action's id and
        /// operation type; onDoAction later passes the same id and type to ModifyManualUIOperQueue.
        /// </summary>
        public void EnqueueOperQueue()
        {
            object[] paramBuff = new object[2];
            paramBuff[0] = maskChangeForNormSkill;            
            paramBuff[1] = maskChangeForAngerSkill;
            BattleGlobal.EnManualUIOperQueue(Id, BattleGlobal.CallManualUIOperType.ChangeSkillMaskCount, paramBuff);
        }

        protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {
            BattleGlobal.ModifyManualUIOperQueue(Id, BattleGlobal.CallManualUIOperType.ChangeSkillMaskCount);
            battleHudSys.battleManualLogic.AddOrMinusAllSkillMask(maskChangeForNormSkill, maskChangeForAngerSkill);
        }
    }
}
