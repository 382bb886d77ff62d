/*
 * Action that does not end by itself: it starts a timer for delayTime seconds, scaled by time
 * scale unless effectByTimeScale is false, and reports its end event when the timer fires.
 * Event.AddTriggeredAction inserts one of these to put a delay between an event and an action.
 */
using UnityEngine;


namespace Battle
{
    public class DelayAction : Action
    {
        public float delayTime;

        public bool effectByTimeScale = true;

        protected int mDelayId;

        public DelayAction()
        {
        }

        public DelayAction(float delayTimeParam)
        {
            delayTime = delayTimeParam;
        }

        protected override bool IsImmediateEnd()
        {
            return false;
        }

        private void onDelayFinish(object userData)
        {
            NotifyActionEventHappen(GetEndEvent());
        }

        protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {
            mDelayId = Timer.Instance.StartDelay(delayTime, effectByTimeScale, onDelayFinish, null);
        }

        /// <summary>
        /// Stops the timer by its stored id; any later end notification is also dropped by the
        /// stopped flag in NotifyActionEventHappen.
        /// </summary>
        protected override void onStop(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {
            Timer.Instance.StopDelay(mDelayId, false);
        }
    }
}
