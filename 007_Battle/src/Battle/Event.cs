using UnityEngine;
using System.Collections.Generic;

namespace Battle
{
   

    /// <summary>
    /// A point in time belonging to one action; the actions listed here lose this event as a parent
    /// when it fires.
    /// </summary>
    public class Event
    {
        //used for identity
        static int msId = 0;
        int mId;
        public int Id
        {
            get
            {
                return mId;
            }
        }

        Action mOwnerAC;
        public Action ownerAction
        {
            get
            {
                return mOwnerAC;
            }
        }

        public List<Action> triggeredActionList = new List<Action>();

        private Event()
        { 
        }

        public Event(Action ownerAC)
        {           
            mId = msId++;          
            mOwnerAC = ownerAC;         
        }

        /// <summary>
        /// A null action is silently ignored here, whereas the overload below throws.
        /// </summary>
        public void AddTriggeredAction(Action action, float delayTime, bool delayingEffectByTimeScale = true)
        {
            if(action == null)
            {
                return;
            }
            // Delays under 0.0001 s are treated as zero and avoid creating an extra DelayAction
            // node.
            if(delayTime > 0.0001f)
            {
                DelayAction delayA = new DelayAction(delayTime);
                delayA.effectByTimeScale = delayingEffectByTimeScale;
                delayA.GetEndEvent().AddTriggeredAction(action);                
                AddTriggeredAction(delayA);
            }
            else
            {
                AddTriggeredAction(action);
            }
        }
        
        public void AddTriggeredAction(Action action)
        {
            if (action == null)
            {
                throw new UnityException("wrong!NULL!");
            }

            // Letting an action trigger itself would create a cycle that can never become ready.
            if (action == mOwnerAC)
            {
                throw new UnityException("wrong!");
            }

            // when front action end, drive srcAction is idle again ,which cause  Event.AddTriggeredAction again with the same action,
            // is may be better to decide whether do IsReadyTrigger(),insert event after all CallAction over, now just add a repeat control for protect
            if (!triggeredActionList.Contains(action))
            {
                triggeredActionList.Add(action);
                action.InsertParentEvent(mId, this);
            }
        }
    }
}
