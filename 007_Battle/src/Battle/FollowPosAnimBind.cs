/*
 * Pairs the FollowPos component on the same GameObject with a list of animation names and fetches
 * that component lazily.
 */
using UnityEngine;

namespace Battle
{
    public class FollowPosAnimBind : MonoBehaviour
    {
        private FollowPos mFollowPos;

        public string[] bindAnimArr;

        public FollowPos GetFollowPos()
        {
            if (mFollowPos == null)
            {
                // Cached after the first successful lookup; while none is attached, the lookup
                // repeats on every call.
                mFollowPos = GetComponent<FollowPos>();
            }
            return mFollowPos;
        }
    }
}
