/*
 * Scene action that plays one animation on one actor, by crossfade or direct play, and ends when
 * the scene system's animation-finish callback fires. Attack time events of that animation
 * reschedule this action's delayed events. The callback may chain a follow-up animation, and
 * stopping the action stops the actor's animation.
 */
using Battle;
using UnityEngine;

namespace Battle
{
    public class UnLoopAnimAction : SceneAction
    {
        public int actorId = 0;
        public bool checkAnimExist = false;
        public string anim;
        public bool isCross = false;
        public float fadeLength = 0.0f;
        public bool willPlayAnimAfterUnLoopAnimFinish = false;
        public string animThatPlayAfterUnLoopAnimFinish;
        public bool canBeInterrupted = true;

        private BattleSceneSys mBattleSceneSys;

        public UnLoopAnimAction()
        {
        }

        protected override bool IsImmediateEnd()
        {
            return false;
        }

        /// <summary>
        /// Uses the action's own actorId and anim, not the callback arguments. The follow-up is
        /// crossfaded with 0.2f as fade length and true for canBeInterrupted, matching the argument
        /// order in onDoAction, and only when the finished animation's wrap mode is not Loop.
        /// </summary>
        public void onActorAnimFinishEvent(int theActorId, string animParam)
        {
            if (willPlayAnimAfterUnLoopAnimFinish)
            {
                var animWrapMode = mBattleSceneSys.GetActorAnimWrapMode(actorId, anim);
                if (animWrapMode != WrapMode.Loop)
                {
                    mBattleSceneSys.CrossActorAnim(actorId, animThatPlayAfterUnLoopAnimFinish, 0.2f, 
                        true, null);
                }
            }

            NotifyActionEventHappen(GetEndEvent());
        }

        protected override void AddTimeEvent(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {
            // Each attack time event's timeSinceStart becomes the time of the delayed event with
            // the same id; a null array leaves them unchanged.
            var atkTimeEventArr = battleSceneSys.GetActorAtkAnimTimeEventArr(actorId, anim);
            if (atkTimeEventArr != null)
            {
                foreach (var atkTimeEvent in atkTimeEventArr)
                {
                    ChangeDelayActionTime(atkTimeEvent.eventId, atkTimeEvent.timeSinceStart);
                }
            }
        }

        protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {
            // With the check on, a missing animation ends the action right away, before
            // mBattleSceneSys is set and without starting any animation.
            if (checkAnimExist && !battleSceneSys.IsActorAnimExist(actorId, anim))
            {
                NotifyActionEventHappen(GetEndEvent());
                return;
            }

            mBattleSceneSys = battleSceneSys;

            if (isCross)
            {
                battleSceneSys.CrossActorAnim(actorId, anim, fadeLength, canBeInterrupted,
                    new BattleSceneSys.ActorAnimFinishDelegate(onActorAnimFinishEvent));
            }
            else
            {
                battleSceneSys.PlayActorAnim(actorId, anim, canBeInterrupted,
                    new BattleSceneSys.ActorAnimFinishDelegate(onActorAnimFinishEvent));
            }
        }

        protected override void onStop(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {
            battleSceneSys.StopActorAnim(actorId);
        }
    }
}
