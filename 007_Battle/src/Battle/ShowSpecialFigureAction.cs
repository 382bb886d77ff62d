/*
 * Shows a special figure over an actor, at a dummy point taken from the fly-word style and offset
 * by (0, 15). Forever figures and unqueued ones show at once. The rest wait in a numbered
 * FlyWordQueue by priority, and the action ends only when the figure is shown.
 */
using UnityEngine;

using SanGuo.DB;

namespace Battle {
	public class ShowSpecialFigureAction : HudAction {
		public int actorId;
		
		public string textId;
		
		public string flyWordStyle;
		
		public bool isForever;
		
		public string idWhenForever;

		public int queueId;
		
		public int queuePriority;
		
		public int depth = 1;
		
		public bool isQueuedShow = true;

		/// <summary>
		/// Stored in onDoAction because the queued onDequeue callback takes no arguments.
		/// </summary>
		private BattleSceneSys mBattleSceneSys;
		
		private BattleHudSys mBattleHudSys;

		private Vector2 mTmpVec2;

		protected override bool IsImmediateEnd()	{
			return false;
		}

		private void onDequeue()	{
			MultiSegmentFly multiSegmentFly = FlyWordCfgMgr.Instance.GetMultiSegmentFly(flyWordStyle);
			Transform trans = mBattleSceneSys.GetActorFixedTrans(actorId , multiSegmentFly.actorDummyPoint);
			mTmpVec2.Set(0.0f , 15.0f);
			Vector2 posAdjustment = mTmpVec2;
			mBattleHudSys.ShowSpecialFigureAt3DPos(textId , trans , posAdjustment , flyWordStyle , depth , isForever , idWhenForever);
			NotifyActionEventHappen(GetEndEvent());
		}
		
		protected override void onDoAction(BattleSceneSys battleSceneSys , BattleHudSys battleHudSys)	{
			mBattleSceneSys = battleSceneSys;
			mBattleHudSys = battleHudSys;
			// isForever skips the queue even when isQueuedShow is true.
			if (isForever) {
				onDequeue();
			} else {
				if (isQueuedShow) {
					FlyWordQueue flyWordQueue = FlyWordQueueMgr.Instance.GetFlyWordQueue(queueId);
					flyWordQueue.Enqueue(onDequeue , queuePriority);
				} else {
					onDequeue();
				}
			}
		}
	}
}//end of namespace
