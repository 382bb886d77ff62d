/*
 * Spaces out delegate calls. Enqueued items wait in a priority queue. The first call happens 0.08
 * s after the queue becomes busy, and then one item runs every 0.45 s until the queue is empty.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Battle
{
    public class FlyWordQueue
    {
        public delegate void ExecuteDelegate();

        private class QueueItem
        {
            public static ItemComparer comparer = new ItemComparer();

            public ExecuteDelegate del;
            public int priority;

            public class ItemComparer : IComparer<QueueItem>
            {
                public int Compare(QueueItem x, QueueItem y)
                {
                    // Higher priority sorts first: Compare(priority 5, priority 7) returns 2,
                    // which places 5 after 7.
                    return y.priority - x.priority;
                }
            }
        }
        
        private PriorityQueue<QueueItem> mQueue = new PriorityQueue<QueueItem>(QueueItem.comparer);
        /// <summary>
        /// True while a Poll timer is pending. It stops a second timer chain from being started.
        /// </summary>
        private bool mIsInPollingStatus;

        private void Poll(object userData)
        {
            if (mIsInPollingStatus)
            {
                if (mQueue.Count > 0)
                {
                    QueueItem tmpQueueItem = mQueue.Pop();
                    if(tmpQueueItem.del != null)
                    {
                        tmpQueueItem.del();
                    }
                    
                    // The next poll is scheduled even after the last item is taken, so the empty
                    // check ends the chain 0.45 s later.
                    Timer.Instance.StartDelay(0.45f, Poll, null);
                }
                else
                {
                    // Stops the chain; the next Enqueue starts a new one.
                    mIsInPollingStatus = false;
                }
            }
        }

        public void Enqueue(ExecuteDelegate del, int priority)
        {
            QueueItem tmpQueueItem = new QueueItem();
            tmpQueueItem.del = del;
            tmpQueueItem.priority = priority;

            if(mIsInPollingStatus)
            {
                mQueue.Push(tmpQueueItem);
            }
            else
            {               
                mQueue.Push(tmpQueueItem);
                mIsInPollingStatus = true;
                Timer.Instance.StartDelay(0.08f, Poll, null);
            }
        }
    }
}
