/*
 * Shared base for actor moves. The end event fires when the move finishes, and a separate event
 * fires when the turn made before moving finishes. GetRotateEndBeforeMoveEvent exposes that
 * separate event to callers.
 */
using UnityEngine;

namespace Battle {
	public abstract class MoveActorBaseAction : SceneAction {
		private Event mRotateEndBeforeMoveEvent;

		public MoveActorBaseAction()	{
			mRotateEndBeforeMoveEvent = new Event(this);
		}

		protected override bool IsImmediateEnd()	{
			return false;
		}

		protected void onActorMoveFinish(ActorMovingInfo actorMovingInfo)	{
			NotifyActionEventHappen(GetEndEvent());
		}

		public Event GetRotateEndBeforeMoveEvent()	{
			return mRotateEndBeforeMoveEvent;
		}

		protected void onActorRotateFinishBeforeMove()	{
			NotifyActionEventHappen(mRotateEndBeforeMoveEvent);
		}
	} //end of class MoveActorBaseAction
} //end of namespace
