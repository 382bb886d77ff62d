/*
 * Lazily created singleton that owns the battle start event. Init creates the event once and marks
 * the table inited, UnInit drops it, and both return early if already in the wanted state.
 */
using Battle;

namespace Battle
{
    public class StoryTable
    {
        private StoryTable()
        {
            mInited = false;
        }

        private static StoryTable msInstance = null;

        public static StoryTable Instance
        {
            get
            {
                if (msInstance == null)
                {
                    // Created on first access; with the constructor private, this is the only
                    // place an instance is made.
                    msInstance = new StoryTable();
                }
                return msInstance;
            }
        }
        
        public bool Inited
        {
            get
            {
                return mInited;
            }
        }

        public void Init()
        {
            if (mInited)
            {
                return;
            }

            mBattleStartEvent = new Event(null);

            mInited = true;
        }

        public void UnInit()
        {
            if (!mInited)
            {
                return;
            }

            mBattleStartEvent = null;

            mInited = false;
        }

        /// <summary>
        /// Returns null before Init and after UnInit.
        /// </summary>
        public Event GetBattleStartEvent()
        {
            return mBattleStartEvent;
        }

        private Event mBattleStartEvent;
        private bool mInited;
    }
}
