/*
 * Runs one action graph from a start event as a queue. Execute fires the start event; each fired
 * event removes itself as a parent from the actions it triggers and queues those left with no
 * parents. DoUpdate drains the queue, passing DoEventTriggeredActions as the callback, so events
 * raised by running actions feed the same queue, while timer-driven events add to it on later
 * calls.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Battle
{
    public class ActionTree
    {
        private Event mStartEvent;

        private Queue<Action> mActionQueue;	
		
		public ActionTree(Event evt)
    	{
            mStartEvent = evt;
            mActionQueue = new Queue<Action>();            
    	}
		
        public void Execute()
        {
            mActionQueue.Clear();            
            DoEventTriggeredActions(mStartEvent);             
        }

        /// <summary>
        /// Actions enqueued during this loop run in the same call, so a chain of immediate-end
        /// actions completes within one update.
        /// </summary>
        public void DoUpdate(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {            
            while (mActionQueue.Count > 0)
            {
                Action curAC = mActionQueue.Dequeue();
                curAC.DoAction(battleSceneSys, battleHudSys, DoEventTriggeredActions);
            }
        }    

        private void DoEventTriggeredActions(Event evt)
        {
            int eventId = evt.Id;
            List<Action> triggeredActionList = evt.triggeredActionList;
            foreach (Action triggeredAC in triggeredActionList)
            {
                triggeredAC.RemoveParentEvent(eventId);
                if (triggeredAC.IsReadyTrigger())
                {
                    mActionQueue.Enqueue(triggeredAC);       
               }         
            }            
        }

        void DebugPrint(Action ac)
        {
            Debug.Log(ac.GetType().ToString());
        }

        /// <summary>
        /// Walks parent links backward from endAction and logs each reachable action other than
        /// startAction that has no parents and has willCheck set, meaning a root the graph cannot
        /// reach from startAction. hasTraversed is never reset here, so a second call skips actions
        /// that were already visited.
        /// </summary>
        public static void DebugCheck(Action startAction, Action endAction)
        {
            Stack<Action> parentActionStack = new Stack<Action>();
            parentActionStack.Push(endAction);
            while(parentActionStack.Count > 0)
            {
                Action ac = parentActionStack.Pop();
                int acId = ac.Id;
                if(ac != startAction && !ac.hasTraversed)
                {       
                    ac.hasTraversed = true;
                    List<Event> parentEvents = ac.DEBUG_GetParentEventList();
                    if (parentEvents.Count == 0)                   
                    {
                        if(ac.willCheck)
                        {
                            Debug.LogError(string.Format("Type = {0} , debugString = {1}", ac.GetType().ToString(), ac.GetType().ToString()));
                         }                        
                    }
                    else
                    {
                        foreach(Event pe in parentEvents)
                        {
                            parentActionStack.Push(pe.ownerAction);
                        }
                    }                                        
                }
            }                                    
        }
    }    
}
