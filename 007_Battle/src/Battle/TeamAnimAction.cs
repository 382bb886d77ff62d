/*
 * Scene action that plays or crossfades one animation on every actor of a camp, with an optional
 * animation to follow. When waitAllAnimEnd is set it does not end at once; it waits through Timer
 * for the animation time returned by the scene system, then raises the end event.
 */
using Battle;
using UnityEngine;

namespace Battle
{
    public class TeamAnimAction : SceneAction
    {
        public Camp camp = Camp.Self;
        public string anim;
        public string animAfterFinish = string.Empty;
        public bool isCross = false;
        public float fadeLength = 0.0f;
        public bool waitAllAnimEnd = false;

        public TeamAnimAction()
        {
        }

        protected override bool IsImmediateEnd()
        {
            if (waitAllAnimEnd)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        private void onAllEnemyEnd(object userData)
        {
            NotifyActionEventHappen(GetEndEvent());
        }

        protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {
            // Mirrors waitAllAnimEnd and is passed to the scene system as the last argument of
            // either play call.
            bool useNotifyWhenAnimEnd;
            if (waitAllAnimEnd)
            {
                useNotifyWhenAnimEnd = true;
            }
            else
            {
                useNotifyWhenAnimEnd = false;
            }
            float animTime;
            
            if (isCross)
            {
                animTime = battleSceneSys.CrossActorAnim(camp, anim, fadeLength, animAfterFinish, useNotifyWhenAnimEnd);
            }
            else
            {
                animTime = battleSceneSys.PlayActorAnim(camp, anim, animAfterFinish, useNotifyWhenAnimEnd);
            }
            if (waitAllAnimEnd)
            {
                // The wait relies on the returned time rather than an animation callback;
                // onAllEnemyEnd ignores its user data.
                Timer.Instance.StartDelay(animTime, new Timer.DelayFinishDelegate(onAllEnemyEnd), null);
            }
        }
    }
}
