/*
 * Scene action that starts or stops one actor's foot effect according to the start flag, and ends
 * at once.
 */
using Battle;

namespace Battle
{
    public class StartOrStopActorFootEffectAction : SceneAction
	{
		public int actorId = 0;
        public bool start = false;

		public StartOrStopActorFootEffectAction()
		{
		}
		
		protected override bool IsImmediateEnd()
		{
			return true;
		}
		
		protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
		{
            battleSceneSys.StartOrStopActorFootEffect(actorId, start);
		}
	}
}
