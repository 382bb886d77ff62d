/*
 * Scene action that removes one actor from its team and ends at once. ExecuteRemove is public and
 * static and takes both systems as arguments, so it can run without an action instance.
 */
using Battle;

namespace Battle
{
    public class RemoveActorFromTeamAction : SceneAction
	{
		public int actorId = 0;
        public bool mustHide = true;

		public RemoveActorFromTeamAction()
		{
		}
		
		protected override bool IsImmediateEnd()
		{
			return true;
		}

		protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
		{
            ExecuteRemove(actorId, mustHide, battleSceneSys, battleHudSys);
		}

        public static void ExecuteRemove(int theActorId, bool mustHide, BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {
            // HUD cleanup runs only when the scene system reports it actually removed the actor.
            // The id leaves the shared HUD list by copying the last entry into its slot, so list
            // order is not kept.
            var ret = battleSceneSys.RemoveOneActorFromTeamAndReturnWhetherExecuteRemove(theActorId, mustHide);
            if (ret)
            {
                battleHudSys.ClearBuffIcon(theActorId);
                battleHudSys.RemoveOneBloodHud(theActorId);
                for (var actorIdIdx = 0; actorIdIdx < HudActorIdMgr.hudActorCommonIdCount; ++actorIdIdx)
                {
                    if (HudActorIdMgr.hudActorCommonIdArr[actorIdIdx] == theActorId)
                    {
                        HudActorIdMgr.hudActorCommonIdCount--;
                        HudActorIdMgr.hudActorCommonIdArr[actorIdIdx] = HudActorIdMgr.hudActorCommonIdArr[HudActorIdMgr.hudActorCommonIdCount];
                        break;
                    }
                }
            }
        }
	}
}
