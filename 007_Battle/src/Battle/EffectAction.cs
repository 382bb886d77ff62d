/*
 * Plays an actor effect by id and ends on its finish callback. Before that, AddTimeEvent passes
 * the effect's time events on, so delayed actions follow the effect's timing.
 */
using UnityEngine;

namespace Battle {
	public class EffectAction : SceneAction {
		public string effectId;
		
		public BattleEffectInfo battleEffectInfo = new BattleEffectInfo();

		protected override bool IsImmediateEnd()	{
			return false;
		}

		public void onEffectFinish(string effectId)	{
			NotifyActionEventHappen(GetEndEvent());
		}

		protected override void AddTimeEvent(BattleSceneSys battleSceneSys , BattleHudSys battleHudSys) {
			TimeEvent[] timeEventArr;
			// A null array means the effect has no time events and nothing is rescheduled;
			// otherwise each event's id and offset go to ChangeDelayActionTime.
			battleSceneSys.GetEffectTimeEventArr(effectId , out timeEventArr);
			if (timeEventArr != null) {
				int timeEventCount = timeEventArr.Length;
				for (int i = 0; i < timeEventCount; i++) {
					ChangeDelayActionTime(timeEventArr[i].eventId , timeEventArr[i].timeSinceStart);
				}
			}
		}

		protected override void onDoAction(BattleSceneSys battleSceneSys , BattleHudSys battleHudSys)	{
			battleSceneSys.PlayActorEffect(effectId , battleEffectInfo , onEffectFinish);
		}

		protected override void onStop(BattleSceneSys battleSceneSys , BattleHudSys battleHudSys)	{
		}
	} //end of class EffectAction
} //end of namespace
