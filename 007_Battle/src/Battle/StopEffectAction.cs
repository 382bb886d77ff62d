/*
 * Scene action that stops one named effect on one actor, passing false as the third argument, and
 * ends at once.
 */
using Battle;

namespace Battle
{
    public class StopEffectAction : SceneAction
	{
		public int actorId = 0;
		public string effectId;

		public StopEffectAction()
		{
		}
		
		protected override bool IsImmediateEnd()
		{
			return true;
		}
		
		protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
		{
			battleSceneSys.StopActorEffect(actorId, effectId, false);
		}
	}
}
