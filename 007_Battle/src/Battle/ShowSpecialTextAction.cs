/*
 * Shows special text over an actor at the style's dummy point, offset by (0, 15), with optional
 * custom size, font style, gradient and stroke passed through to the HUD. Forever and unqueued
 * texts show at once. Others wait in a numbered FlyWordQueue by priority, and the action ends once
 * the text is shown.
 */
using UnityEngine;


namespace Battle {
	
	public class ShowSpecialTextAction : HudAction {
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
		/// These styling fields are not read here; they are passed as they are to
		/// ShowSpecialTextAt3DPos.
		/// </summary>
		public int frontCustomSize;
		
		public FontStyle frontStyle = FontStyle.BoldAndItalic;

		public bool applyCustomGradient;
		
		public Color gradientTopColor = Color.white;
		
		public Color gradientBottomColor = Color.white;

		public bool strokeCustomEffect;
		
		public UILabel.Effect strokeEffectStyle;
		
		public Color strokeColor;
		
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
			mBattleHudSys.ShowSpecialTextAt3DPos(textId , trans , posAdjustment , flyWordStyle , depth , isForever , idWhenForever , frontCustomSize , frontStyle , applyCustomGradient , gradientTopColor , gradientBottomColor , strokeCustomEffect , strokeEffectStyle , strokeColor);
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
