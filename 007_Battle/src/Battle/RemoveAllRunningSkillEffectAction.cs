/*
 * Scene action that destroys all running battle effects through the scene system in one call and
 * ends at once.
 */
using Battle;

namespace Battle
{
    public class RemoveAllRunningSkillEffectAction : SceneAction
	{
		public RemoveAllRunningSkillEffectAction()
		{
		}
		
		protected override bool IsImmediateEnd()
		{
			return true;
		}
		
		protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
		{
		    battleSceneSys.DestoryAllRunningBattleEffect();
		}
	}
}
