using UnityEngine;


namespace Battle {
	/// <summary>
	/// Knocks an actor into the air using the impulse from the attacker's hit event.
	/// </summary>
	public class MakeActorJumpAction : SceneAction {
		public int atkActorId;
		
		public int jumpActorId;
		
		public string atkAnim;
		
		public int multiAtkHitIndex;
		
		protected override bool IsImmediateEnd()	{
			return false;
		}

		public void onActorJumpFinish()	{
			NotifyActionEventHappen(GetEndEvent());
		}

		protected override void onDoAction(BattleSceneSys battleSceneSys , BattleHudSys battleHudSys)	{
			AtkTimeEvent[] atkTimeEvent = battleSceneSys.GetActorAtkAnimTimeEventArr(atkActorId , atkAnim);
			// Logs a bad hit index and ends the action at once when it is out of range.
			if (atkTimeEvent.Length <= multiAtkHitIndex) {
				Debug.LogError("Model = " + battleSceneSys.GetActorName(atkActorId) + " , multiAtkHitIndex = " + multiAtkHitIndex);
				onActorJumpFinish();
				return;
			}
			float jumpPower = atkTimeEvent[multiAtkHitIndex].atkImpulse;
			// Impulses near zero skip the jump and end at once.
			if (jumpPower < 0.0001f) {
				onActorJumpFinish();
			} else {
				// Scales impulse to jump power, e.g. 0.5 gives 4.5.
				jumpPower *= 9.0f;
				battleSceneSys.Jump(jumpActorId , jumpPower , onActorJumpFinish);
			}
		}
	} // end of MakeActorJumpAction 
} //end of namespace
