/*
 * Lazily created singleton that hands out one FlyWordQueue per integer key, creating it on first
 * request. Words that use the same key therefore share one paced queue.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Battle
{
    public class FlyWordQueueMgr
    {
        static private FlyWordQueueMgr msInstance = null;
        static public FlyWordQueueMgr Instance
        {
            get
            {
                if (msInstance == null)
                {
                    msInstance = new FlyWordQueueMgr();
                }
                return msInstance;
            }
        }

        private FlyWordQueueMgr()
        {

        }

        private Dictionary<int, FlyWordQueue> mFlyWordQueueDic = new Dictionary<int, FlyWordQueue>();

        public void Init()
        {
            // Init and UnInit both drop every queue. The next GetFlyWordQueue for a key then
            // builds a fresh one.
            mFlyWordQueueDic.Clear();
        }

        public void UnInit()
        {
            mFlyWordQueueDic.Clear();
        }

        public FlyWordQueue GetFlyWordQueue(int key)
        {
            FlyWordQueue tmpFlyWordQueue;
            if(mFlyWordQueueDic.TryGetValue(key, out tmpFlyWordQueue))
            {
                return tmpFlyWordQueue;
            }
            
            tmpFlyWordQueue = new FlyWordQueue();
            mFlyWordQueueDic.Add(key, tmpFlyWordQueue);
            return tmpFlyWordQueue;
        }
    }
}
