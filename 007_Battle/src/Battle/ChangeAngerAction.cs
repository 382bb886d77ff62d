/*
 * Immediate-end action that updates an actor's anger display on the HUD. Only when the actor is
 * the manual UI's main actor does it also set the anger value there and touch the queued UI
 * operation.
 */
namespace Battle
{
    public class ChangeAngerAction : HudAction
    {
        public int actorId;
        public int angerCount;
        public bool effect;
        public bool showAngerSkillReadyEffect;

        protected override bool IsImmediateEnd()
        {
            return true;
        }

        public void NotifyManualUILogic(BattleManualLogic battleManualLogic)
        {
            if(actorId == (int)battleManualLogic.mainActorId)
            {
                battleManualLogic.SetAnger((uint)angerCount);
            }
        } 

        /// <summary>
        /// Actors other than the main actor add nothing to the queue, which matches onDoAction
        /// modifying the queued entry only for the main actor.
        /// </summary>
        public void EnqueueOperQueue(BattleManualLogic battleManualLogic)
        {
            if(actorId == (int)battleManualLogic.mainActorId)
            {
                BattleGlobal.EnManualUIOperQueue(Id, BattleGlobal.CallManualUIOperType.ChangeAnger, (uint)angerCount);
            }
        }

        /// <summary>
        /// The HUD count and its effect flags are set for every actor; the manual UI is updated
        /// only when actorId equals mainActorId compared as an int.
        /// </summary>
        protected override void onDoAction(BattleSceneSys battleSceneSys, 
            BattleHudSys battleHudSys)
        {
            battleHudSys.SetAngryCount(actorId, angerCount, effect, showAngerSkillReadyEffect);
            if (actorId == (int)battleHudSys.battleManualLogic.mainActorId)
            {
                BattleGlobal.ModifyManualUIOperQueue(Id, BattleGlobal.CallManualUIOperType.ChangeAnger);
                battleHudSys.battleManualLogic.SetAnger((uint)angerCount);
            }
        }
    }
}
