
/*
 * Fades one actor's alpha to destAlpha over timeSpan through the scene system. IsImmediateEnd is
 * false, so the action ends only when the scene system's finish callback arrives.
 */
namespace Battle {
	public class ChangeActorAlphaAction : SceneAction {
		public int actorId;
		
		public float destAlpha;
		
		public float timeSpan;
		
		protected override bool IsImmediateEnd()	{
			return false;
		}

		public void onChangeActorAlphaFinish(int actorId)	{
			NotifyActionEventHappen(GetEndEvent());
		}

		protected override void onDoAction(BattleSceneSys battleSceneSys , BattleHudSys battleHudSys) {
			battleSceneSys.ChangeActorAlpha(actorId , destAlpha , timeSpan , onChangeActorAlphaFinish);
		}
	} // end of ChangeActorAlphaAction
} //end of namespace
